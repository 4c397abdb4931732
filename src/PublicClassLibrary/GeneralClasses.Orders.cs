/*
 * Defines the constants, enums and small types that client and server share for orders,
 * restrictions, channel ids and server replies. It also builds and parses the tab-separated order
 * messages. CreateOrderMessage joins fields with the tab character, and ParseReplaceMsg splits a
 * replace request on the same character. Field positions are read through the enmRelaceOrder
 * indices, so both ends must keep that field order. Numbers are parsed with the fixed en-US
 * culture rather than the machine culture.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
// ------------------------------
// GENERAL CLASSES AND ENUMERATORS
// ------------------------------
namespace PublicClassLibrary
{
    public static partial class GeneralClasses
    {
        public const double defaultShareFee = 0.007;

        /// <summary>
        /// MaxBuyPowerPostMkt is set explicitly to 4, so it shares a value with count. The
        /// numbering then continues from there: MaxLoss is 5, MaxLossAction is 6, TotalCount and
        /// MaxBuyPowerPreMkt are both 7, and LongDepoLeverage ends at 11. Converting 4 or 7 back to
        /// a name can therefore yield either of two members.
        /// </summary>
        public enum eRestrictions : int
        {
            MaxAccShares,
            MaxOrdShares,
            MaxPosShares,
            MaxBuyPower,
            count,
            MaxBuyPowerPostMkt = 4,
            MaxLoss,
            MaxLossAction,
            TotalCount,
            MaxBuyPowerPreMkt = 7,
            OurWebChartAddress,
            WebApiAddress,
            LongOnly,
            LongDepoLeverage,
        }

        /// <summary>
        /// Unlike eRestrictions, these members run without gaps from 0 to 8, and count is 9.
        /// </summary>
        public enum eRestrictionsPqPro : int
        {
            MaxAccShares,
            MaxOrdShares,
            MaxPosShares,
            MaxBuyPower,
            MaxBuyPowerPostMkt,
            MaxLoss,
            MaxLossAction,
            MaxBuyPowerPreMkt,
            Follower,
            count,
        }


        public struct ServerMessage
        {
            public const string WrongLogin = "Incorrect User Name/Password: ";
            public const string ClientHasOutDateVersion = "You are using an outdated version of the client";
            public const string AlreadyConn = "User is already connected: ";
            public const string AcceptConn = "Accept connections for User: ";
            public const string MinBlncExceed = "Minimum balance exceeded: ";
            public const string SrvBusy = "Server Busy";
            public const string AccDisabled = "Account is closed: ";
            public const string ReconnectAnotherDtsPort = "ReconnectAnotherDtsPort:";
        }

        /// <summary>
        /// Values are byte-sized and start at 2. Nothing here maps to 0 or 1, so a default byte
        /// does not name a channel.
        /// </summary>
        public enum Id_Channel : byte
        {
            ServerMessage = 2,
            Qsubscribe = 3,
            QLastBidAsk = 4,
            Qdic = 5,
            OrderExecution = 6,
            CoverAllPositionsByMOC = 7,
            ReplaceOrder = 8,
            CancelOrder = 9,
            CancelAllOrder = 10,
            OrderInfo = 11,
            DtOrders = 12,
            Qfee = 13,
            NetBalance = 14,
            Deposit = 15,
            AccNetBalance = 16,
            PosInfo = 17,
            DtPositions = 18,
            DtOrdersZipped = 19,
            QdicZipped = 20,
            ServerDate = 21,
            CoverAllPositions = 22,
            MaxLossCoverAllPositions = 23,
            CoverPosition = 24,
            ExternalConnection = 25,
            UserRestrictions = 26,
            ListUserCnxClsOnlyRestrict = 27,
            AddUserToCnxClsOnlyRestrict = 28,
            RemoveUserfromCnxClsOnlyRestrict = 29,
            UnblockUserFromMaxLossRestrict = 30,
            ChangeUsersDepo = 31,
            AdminCoverPosition = 32,
            CancelAllOrdersBySymbol = 33,
            CoverPositionPartlyPct = 34,
            AdminChangeUsersData = 35,
            OnDateNetPl = 36,
            CancelOrderByAdmin = 37,
            AdminCoverPositionByLimit = 38,
            ZipEtbList = 39,

            Locate2StiOrder = 40,
            Locate2StiAccept = 41,
            Locate2StiCancel = 42,

            Locate2RtReceived = 43,
            Locate2RtOffer = 44,
            Locate2RtOrderedInfo = 45,
            Locate2RtRejected = 46,
            Locate2RtToLate = 47,
            Locate2RtTimeOut = 48,
            Locate2RtDtZipped = 49,
            LocateReserved2 = 50,
            LocateReserved3 = 51,
            AdminCoverPositionPartly = 52,
            AdminCoverPositionByLimitPartly = 53,
            AdminTrunsactionsType = 54,
            AdminNewRuleLocateCalcDate = 55
        }

        //------------------ ENUMERATORS ------------

        public enum eInDicQ : int
        {
            /// <summary>
            /// Holds the same four quotes as enmQLastBidAsk but without the Symbol slot, so each
            /// index here is one lower: dBid is 1 here and 2 there.
            /// </summary>
            dLast, dBid, dAsk, dChg, lenght
        }
        //------------ ENUM FOR DB -------------------------------------
        public enum enmOrderInfo : int
        {
            ClOrderId = 0,
            Symbol = 1,
            Side = 2,
            Status = 3,
            Qty = 4,
            PriceType = 5,
            SetPrice = 6,
            Time = 7,
            AvrPrice = 8,
            LvsQty = 9,
            ExeQtty = 10,
            ExeCost = 11,
            LmtPrice2 = 12,
            count = 13,
        }

        /// <summary>
        /// Field positions for a new order, in this order; count is 7.
        /// </summary>
        public enum enmOrderExecution : int
        {
            Symbol,
            Side,
            Quantity,
            Destination,
            PriceType,
            Price,
            LmtPrice2,
            count
        }

        public struct Tifs
        {
            public const string DAY = "D";
            public const string GTC = "G";
            public const string GTX = "X";
            public const string FOK = "F";
            public const string IOC = "I";
            public const string CLO = "CLO";
            public const string OPG = "O";
            public const string EXT = "E";
            public const string OS = "1";
            public const string AEX = "A";
            public const string NOW = "N";
        }


        public struct OrderSide
        {
            public const string BUY = "B";
            public const string SELL = "S";
            public const string SSHRT = "T";
        }

        /// <summary>
        /// The opening-auction variants are the negatives of their plain types: MARKET_OPG is -1
        /// against MARKET 1, and LIMIT_OPG is -5 against LIMIT 5.
        /// </summary>
        public enum enmOrderPriceTypes : int
        {
            MARKET_OPG = -1,
            LIMIT_OPG = -5,
            MARKET = 1,
            MARKET_CLO = 2,
            LIMIT = 5,
            STOP = 100,
            STOP_LIMIT = 101,
            STOP_LIMIT_SMART = 103
        }
        /// <summary>
        /// A subset of enmOrderPriceTypes with the same numeric values, so casts between the two
        /// keep meaning for these three.
        /// </summary>
        public enum enmOrderPriceTypesSimple : int
        {
            MARKET = 1,
            LIMIT = 5,
            STOP = 100
        }
        /// <summary>
        /// Keeps the shared values 1, 5 and 100 and adds the range 777 to 782 for extra market
        /// variants.
        /// </summary>
        public enum enmOrderPriceTypesSimpleGalradex : int
        {
            MARKET = 1,
            LIMIT = 5,
            STOP = 100,
            MARKET5 = 777,
            MARKET15 = 778,
            MARKET25 = 779,
            MARKET50 = 780,
            MARKETRND = 781,
            MARKETTRUE = 782
        }
        /// <summary>
        /// Merges the codes from enmOrderPriceTypes and enmOrderPriceTypesSimpleGalradex under
        /// other names: MOC equals MARKET_CLO (2), and OPG_MKT and OPG_LMT equal MARKET_OPG and
        /// LIMIT_OPG.
        /// </summary>
        public enum enmOrderPriceTypesPqPro : int
        {
            MARKET = 1,
            MOC = 2,
            LIMIT = 5,
            OPG_MKT = -1,
            OPG_LMT = -5,
            STOP = 100,
            STOP_LIMIT = 101,
            MARKET5 = 777,
            MARKET15 = 778,
            MARKET25 = 779,
            MARKET50 = 780,
            MARKETRND = 781,
            MARKETTRUE = 782
        }

        

        public enum enmQLastBidAsk : int
        {
            Symbol = 0,
            dLast = 1,
            dBid = 2,
            dAsk = 3,
            dChg = 4,
            count = 5
        };
        
        /// <summary>
        /// Field positions inside a replace message. ParseReplaceMsg indexes the split parts with
        /// these, and count (4) is the minimum part count it accepts.
        /// </summary>
        public enum enmRelaceOrder: int
        {
            ClOrderId,
            Price,
            Qty,
            LmtPrice2,
            count
        };

        /// <summary>
        /// Result of ParseReplaceMsg. ErrorDescription is set only when parsing fails, and fields
        /// parsed before the failure keep their values.
        /// </summary>
        public class RplcData
        {
            public string ClOrderId;
            public decimal Price;
            public int Qty;
            public decimal LmtPrice2;
            public string ErrorDescription;
        }

        public const string leadUser = "Galradex";
        public const char Sign4HideGridColumn = '_';
        public const char UserClOrdIdDelimiter = '+';
        public const char cnxOrdDelimiter = '|';
        /// <summary>
        /// Read once from the current culture when the class is first used. A later change of
        /// culture does not update it.
        /// </summary>
        public static readonly string localDecSep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        public const char CancelSgn = '*';
        public const char ReplaceSgn = '#';
        public const char OverNightNbdaySgn = '>';
        public const char OverNightTodaySgn = '<';
        public const char TotalOfUser = '@';
        /// <summary>
        /// Field separator both for CreateOrderMessage and for the Split in ParseReplaceMsg.
        /// </summary>
        public const char tab = '\t';
        public static readonly CultureInfo cultEn = CultureInfo.GetCultureInfo("en-US");
        public static readonly CultureInfo cultInv = CultureInfo.InvariantCulture;

        /// <summary>
        /// Joins items with tabs, putting no separator before the first item: {"AAPL","B","100"}
        /// gives "AAPL\tB\t100". A tab is added only once msg is non-empty, so leading empty items
        /// leave no tab: {"","B"} gives "B", and every later field shifts one place to the left. A
        /// null array throws when the loop starts.
        /// </summary>
        public static string CreateOrderMessage(string[] arg)
        {
            string msg = string.Empty;
            foreach (string item in arg)
            {
                msg += msg.Length != 0 ? string.Format("{0}{1}", tab, item) : item;
            }
            return msg;
        }

        public static KeyValuePair<bool, RplcData> ParseReplaceMsg(string rmsg)
        {
            RplcData data = new RplcData();
            // Parts beyond the four indexed ones are ignored.
            string[] parts = rmsg.Split(tab);
            if (parts.Length < 4)
            {
                data.ErrorDescription = "Incorrect data. Looks like you are using an outdated version of RT";
                return new KeyValuePair<bool, RplcData>(false, data);
            }

            data.ClOrderId = parts[(int)enmRelaceOrder.ClOrderId];
            if (string.IsNullOrEmpty(data.ClOrderId))
            {
                data.ErrorDescription = "ClOrderId is Empty";
                return new KeyValuePair<bool, RplcData>(false, data);
            }

            string qtyText = parts[(int)enmRelaceOrder.Qty];
            // Rejects non-numeric, zero and negative quantities. This check runs before the price
            // check, so a message with both fields bad reports the quantity.
            if (!int.TryParse(qtyText, out data.Qty) || data.Qty <= 0)
            {
                data.ErrorDescription = string.Format("Replace Qty not valid ({0})", qtyText);
                return new KeyValuePair<bool, RplcData>(false, data);
            }

            string priceText = parts[(int)enmRelaceOrder.Price];
            // Currency style with en-US accepts forms such as "$1,234.50" whatever the local
            // decimal separator is. Zero and negative values pass.
            if (!decimal.TryParse(priceText, NumberStyles.Currency, cultEn, out data.Price))
            {
                data.ErrorDescription = string.Format("Replace Price not valid ({0})", priceText);
                return new KeyValuePair<bool, RplcData>(false, data);
            }

            string lmtPrice2Text = parts[(int)enmRelaceOrder.LmtPrice2];
            // LmtPrice2 is optional. If it is empty or fails to parse, it stays 0 and the result
            // is still success: "X1\t12.50\t100\t" yields Price 12.50, Qty 100, LmtPrice2 0, true.
            if (!string.IsNullOrEmpty(lmtPrice2Text))
            {
                decimal.TryParse(lmtPrice2Text, NumberStyles.Currency, cultEn, out data.LmtPrice2);
            }
            return new KeyValuePair<bool, RplcData>(true, data);
        }

        #region Order Tags
        ///<summary>Server System</summary>
        public enum STIOrderStatus
        {
            /// <summary>Unknown</summary>
            Unknown = 0,
            /// <summary>Pending Cancel</summary>
            PendingCancel = 1,
            /// <summary>Pending Replace</summary>
            PendingReplace = 2,
            /// <summary>Done For Day</summary>
            DoneForDay = 3,
            /// <summary>Calculated</summary>
            Calculated = 4,
            /// <summary>Filled</summary>
            Filled = 5,
            /// <summary>Stopped</summary>
            Stopped = 6,
            /// <summary>Suspended</summary>
            Suspended = 7,
            /// <summary>Canceled</summary>
            Canceled = 8,
            /// <summary>Expired</summary>
            Expired = 9,
            /// <summary>Partially Filled</summary>
            PartiallyFilled = 10,
            /// <summary>Replaced</summary>
            Replaced = 11,
            /// <summary>Rejected</summary>
            Rejected = 12,
            /// <summary>New</summary>
            New = 13,
            /// <summary>Pending New</summary>
            PendingNew = 14,
            /// <summary>Accepted For Bidding</summary>
            AcceptedForBidding = 15,
            /// <summary>Adjusted</summary>
            Adjusted = 16,
            /// <summary>Statused</summary>
            Statused = 17,
            /// <summary>
            /// Stands apart from the continuous 0 to 17 range above.
            /// </summary>
            Fired = 50,
        }
        #endregion

    }
}
