/*
 * Holds one symbol's latest market snapshot as a plain data structure: the best bid and ask, the
 * last trade, and status flags.
 */
namespace RT
{
    public class ClsPublicData
    {
        #region "Structure"
        /// <summary>
        /// As a struct, each assignment copies every field, and an unset instance has zero prices
        /// and sizes, null strings and false flags.
        /// </summary>
        public struct strucBALE
        {
            public string Symbol;     //股號

            public double Bid;      // 量價結合揭露資料之買進價格
            public int BidSize;      // 量價結合揭露資料之量(張大小)
            public string BidTime;      // 量價結合揭露資料之時間
            public string BidMarketCenter; // 量價結合揭露資料之來源交易中心
            public double Ask;      // 量價結合揭露資料之賣出價格
            public int AskSize;      // 量價結合揭露資料之量(張大小)
            public string AskTime;      // 量價結合揭露資料之時間
            public string AskMarketCenter; // 量價結合揭露資料之來源交易中心

            public double Last;      // 真正成交之價格
            public int LastSize;      // 真正成交之量大小
            public string TradeTime;      // 真正成交之時間
            public string TradeMarketCenter; // 真正成交之來源交易中心

            /// <summary>
            /// These flags have no logic here; they are only what the code that fills the struct
            /// sets.
            /// </summary>
            public bool IsMarketOpen;
            public bool IsLastTrade;
            public bool IsBidUpdate;
            public bool IsAskUpdate;
        }
        #endregion
    }
}
