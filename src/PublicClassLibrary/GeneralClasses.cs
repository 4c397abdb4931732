/*
 * Shared enums for protocol message codes, nullable value kinds, quote sides, order actions, sides
 * and statuses, plus two enum helpers. GetEnumDescription reads an optional colibriXmlValue
 * attribute from an enum member, and GetIntEnum goes the other way, from a member name to its
 * integer value. The static class is partial, and other code pulls its members in through "using
 * static".
 */
using System;
using System.Linq;
using PublicClassLibrary.colibriMessages;

namespace PublicClassLibrary
{
    public static partial class GeneralClasses
    {

        /// <summary>
        /// Request codes run 0 to 27; several have no reply code, such as REQ_INF, REQ_ACCOUNT,
        /// UNSUBSCRIBE_QUOTE and REQ_ORDER_REPLACE, and REP_SERVER_LOG (128) has no matching
        /// request.
        /// </summary>
        public enum enmCodes
        {
            REQ_TASK = 0,
            REQ_INF = 1,
            REQ_ACTIVE_SYMBOL = 2,
            REQ_ACCOUNT = 3,
            REQ_CONNECT = 4,
            REQ_ACC_JRL = 5,
            REQ_JRL = 6,
            REQ_POS = 7,
            REQ_ORD = 8,
            REQ_EXE = 9,
            REQ_CANCEL_ORD = 10,
            REQ_NEW_ORD = 11,
            REQ_NEW_TSK = 12,
            REQ_KILL_TSK = 13,
            REQ_CRYPT_SET = 14,
            REQ_WATCH_LIST = 15,
            REQ_QUOTE = 16,
            UNSUBSCRIBE_QUOTE = 17,
            REQ_SUBSCRIBE_TIMENSALE = 18,
            UNSUBSCRIBE_TIMENSALE = 19,
            REQ_HISTDATA = 20,
            REQ_IPO = 21,
            REQ_ORDER_REPLACE = 22,
            REQ_SNAPSHORT = 23,
            REQ_EF_QUOTE = 24,
            REQ_EF_TIME_N_SALE = 25,
            REQ_HISTDATA4EF = 26,
            REQ_NETPLONDATE = 27,
            // replays: 100 + REQ
            REP_TASK = 100,
            REP_CONNECT = 104,
            REP_ACC_JRL = 105,
            REP_JRL = 106,
            /// <summary>
            /// For example, REQ_POS is 7, so its reply is 107.
            /// </summary>
            REP_POS = 107,
            REP_ORD = 108,
            REP_EXE = 109,
            REP_CANCEL_ORD = 110,
            REP_NEW_ORD = 111,
            REP_NEW_TSK = 112,
            REP_KILL_TSK = 113,
            REP_CRYPT_SET = 114,
            REP_WATCH_LIST = 115,
            REP_QUOTE = 116,
            REP_HISTDATA = 120,
            REP_IPO = 121,
            REP_SNAPSHORT = 123,
            REP_EF_QUOTE = 124,
            REP_EF_TIME_N_SALE = 125,
            REP_HISTDATA4EF = 126,
            REP_NETPLONDATA = 127,
            REP_SERVER_LOG = 128
        }

        public enum enmNullableTypes
        {
            Boolean     = 0,
            Int         = 1,
            Decimal     = 2,
            Double      = 3,
            Float       = 4,
            DateTime    = 5,
            Text        = 6
        }

        /// <summary>
        /// Members start at 1, so default(QuoteSide), which is 0, is not a named side.
        /// </summary>
        public enum QuoteSide { Bid = 1, Ask = 2, Last = 3};
        public enum QuoteAction { Quote, Trade };

        public enum enmQtySteps { Day = 1, Week = 2, Month = 3, ByStep = 4 };

        public enum enmHotKeysKeyFromWin : int
        {
            Key_Down = 257,
            Key_Up = 256,
            Key_Shift_Key = 16,
            Key_Ctrl_Key = 17,
            Key_Alt_Key = 18,
        }
        
        public enum enmOrdAction
        {
            Nothing = 0,
            Buy = 1,
            Sell = 2,
            Close_Position = 3,
            Sell_short = 4,
            Routing = 5,
            CNCL = 6,
            Replace = 7
        }

        public enum enmOrderSide
        {
            Buy = 1,
            Sell = 2,
            Cover_Short_only = 3,
            Sell_Short_only = 4,
        }

        public enum enmOrdStatuses
        {
            /// <summary>
            /// Values are explicit and not in declaration order, so code must compare by value:
            /// IN_REPLACE is 2 and IN_REROUTE is 3.
            /// </summary>
            LIVE=0, 
            DEAD=1, 
            IN_REROUTE=3, 
            IN_REPLACE=2
        }

        public enum enmMessageType
        {
            STRING,INFO,OTHER_ERROR,CONNECTION_ERROR,SERVER_LOG  
        }
       
        /// <summary>
        /// Finds the enum field named by value.ToString() through reflection and returns the
        /// Description of its colibriXmlValue attribute when one is present; otherwise it returns
        /// the member name itself.
        /// </summary>
        public static string GetEnumDescription<TEnum>(TEnum value)
        {
            var fi = value.GetType().GetField(value.ToString());
            var description = fi.GetCustomAttributes(typeof(colibriXmlValue), false).FirstOrDefault() as colibriXmlValue;

 
            return (description != null) ? description.Description : value.ToString();
        }

        /// <summary>
        /// Enum.Parse ignores case here, so "rep_pos" with typeof(enmCodes) gives 107; a numeric
        /// string such as "5" parses as 5, and an unknown name throws ArgumentException.
        /// </summary>
        public static int GetIntEnum(string valueS, System.Type enumType)
        {
            return (int)Enum.Parse(enumType, valueS, true);
        }

    }
}
