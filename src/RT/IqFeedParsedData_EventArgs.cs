/*
 * Carries one parsed quote record, together with its symbol, to subscribers of the worker's event.
 * The record is a plain mutable class, and its fields are filled only for the parts its flags
 * mark.
 */
using System;

namespace RT
{
    public class IqFeedParsedData_EventArgs : EventArgs
    {
        private readonly ClsQuoteTimeAndSailData _oQtsData;
        private readonly string _Symbol;

        public string Symbol
        {
            get
            {
                return _Symbol;
            }
        }

        public ClsQuoteTimeAndSailData QuoteTimeAndSailData
        {
            get
            {
                return _oQtsData;
            }
        }

        /// <summary>
        /// The ref parameter only passes the reference, so the args hold the same record object the
        /// worker built, not a copy.
        /// </summary>
        public IqFeedParsedData_EventArgs(string symbol, ref ClsQuoteTimeAndSailData oQtsData)
        {
            _Symbol = symbol;
            _oQtsData = oQtsData;
        }
    }

    /// <summary>
    /// Fields not covered by a set flag keep their defaults: zero, null or false.
    /// </summary>
    public class ClsQuoteTimeAndSailData
    {
        public string Symbol;

        public decimal Bid;
        public int BidSize;
        public string BidTime;
        public string BidMarketCenter;

        public decimal Ask;
        public int AskSize;
        public string AskTime;
        public string AskMarketCenter;

        public decimal Last;
        public int LastSize;
        public string TradeTime;
        public string TradeMarketCenter;

        public bool IsLastTrade;
        public bool IsBidUpdate;
        public bool IsAskUpdate;
    }
}
