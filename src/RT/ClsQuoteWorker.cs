/*
 * Turns queued text lines of quote data into parsed quote records on one background thread and
 * raises each record as an event. Callers enqueue taskQ items with SubmitTask, and the worker
 * thread, started through the base class, dequeues them one at a time under a lock on the queue.
 * Historical lines go through HandleQuoteMsgHistory, and live lines go through the shared splitter
 * and then HandleQuoteMsgId_Q_or_P. Events fire on the worker thread. Prepare2Stop blocks new
 * submissions and empties the queue, while Stop ends the loop, waits, and then aborts the thread.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Diagnostics;

namespace RT
{
    /// <summary>
    /// One unit of queued work: a raw text line plus a flag that chooses which parser handles it.
    /// </summary>
    public class taskQ
    {
        public bool IsHistorical;
        public string stringLine;
        /// <summary>
        /// Used only on the historical path, because a historical line carries no symbol of its
        /// own; live lines take the symbol from their parsed Symbol field.
        /// </summary>
        public string Symbol;

        public taskQ(string sLine, string ticker = "", bool historical = false)
        {
            IsHistorical = historical;
            stringLine = sLine;
            Symbol = ticker;
        }
    }

    public class ClsQuoteWorker : QuoteWorkerThreadWrapperBase
    {
        public delegate void EventIQFeedParsedDataEventHandler(IqFeedParsedData_EventArgs e);

        public event EventIQFeedParsedDataEventHandler EventIQFeedParsedData;

        /// <summary>
        /// Shared between submitting threads and the worker thread; every enqueue, dequeue and
        /// clear takes a lock on this object.
        /// </summary>
        private Queue<taskQ> _QtaskQueue = new Queue<taskQ>();
        private bool _StopRequested = false;
        /// <summary>
        /// Once set, SubmitTask discards new tasks, and nothing in this class clears it again.
        /// </summary>
        private bool _Prepare2Stop = false;
        /// <summary>
        /// A single splitter whose result array is reused on every parse, so it is used only from
        /// the worker thread and its results are read before the next line is parsed.
        /// </summary>
        private readonly ClsSplitter _oQparser = new ClsSplitter((int)mTimeAndSalePublic.updFields.Lenght);

        /// <summary>
        /// Counts tasks still waiting; a task the worker is handling has already been dequeued and
        /// is not included.
        /// </summary>
        public int GetIncompleteTaskCount()
        {
            return _QtaskQueue.Count;
        }

        /// <summary>
        /// Drops the task without notice once Prepare2Stop has run.
        /// </summary>
        public void SubmitTask(taskQ taskQw)
        {
            if (!_Prepare2Stop)
            {
                lock (_QtaskQueue)
                {
                    _QtaskQueue.Enqueue(taskQw);
                }
            }
        }

        public void Prepare2Stop()
        {
            _Prepare2Stop = true;
            //----------------------------flush task queue ----------------------------
            lock (_QtaskQueue)
            {
                _QtaskQueue.Clear();
            }
        }

        /// <summary>
        /// Loops until Stop sets the flag, handling one task per pass; with an empty queue it
        /// sleeps 200 ms, so an idle worker sees the stop flag within roughly that time.
        /// </summary>
        protected override void DoTask()
        {
            do
            {
                // Count is checked outside the lock and again inside it, since Prepare2Stop may
                // clear the queue between the two.
                if (_QtaskQueue.Count > 0)
                {
                    taskQ taskQw;
                    lock (_QtaskQueue)
                    {
                        if (_QtaskQueue.Count == 0)
                            continue;
                        taskQw = _QtaskQueue.Dequeue();
                    }

                    IqFeedParsedData_EventArgs oEventArgs = null;

                    if (taskQw.IsHistorical)
                    {
                        // A historical line is split by its own comma split rather than the shared
                        // splitter, and the event fires only when parsing succeeded.
                        if (HandleQuoteMsgHistory(taskQw.stringLine, taskQw.Symbol, ref oEventArgs))
                        {
                            // Copying the delegate to a local keeps a concurrent unsubscribe from
                            // making it null between the check and the call.
                            EventIQFeedParsedDataEventHandler handler = EventIQFeedParsedData;
                            if (handler != null)
                            {
                                handler(oEventArgs);
                            }
                        }
                        continue;
                    }


                    // Lines with too few fields or an empty Last field are rejected here and raise
                    // no event.
                    if (_oQparser.ParseQuote(taskQw.stringLine))
                    {
                        string[] results = _oQparser.Results;
                        oEventArgs = HandleQuoteMsgId_Q_or_P(ref results);
                        if (oEventArgs != null)
                        {
                            EventIQFeedParsedDataEventHandler handler = EventIQFeedParsedData;
                            if (handler != null)
                            {
                                handler(oEventArgs);
                            }
                        }
                    }
                }
                else
                {
                    if (!_StopRequested)
                    {
                        Thread.Sleep(200);
                    }
                }
            } while (!_StopRequested);
        }

        public override void Start()
        {
            base.Start();
        }

        public override void Stop()
        {
            // The flag is set before joining so the loop can exit on its own; the join waits up to
            // three seconds, and base.Stop then aborts the thread whether or not it finished.
            _StopRequested = true;
            this.Thread.Join(TimeSpan.FromSeconds(3));
            base.Stop();
        }

        #region Handlers

        /// <summary>
        /// Fills only the parts the message-contents field names: "a" for bid, "b" for ask, and "C"
        /// for a trade, or else "E" for an extended trade. Contents "ab" fill bid and ask but no
        /// trade, and contents with none of these letters give null. Any conversion error is caught
        /// and logged, and null is returned, so the partly filled record is discarded.
        /// </summary>
        private IqFeedParsedData_EventArgs HandleQuoteMsgId_Q_or_P(ref string[] bstrMsgArr)
        {
            ClsQuoteTimeAndSailData oQuoteTimeAndSailData = new ClsQuoteTimeAndSailData();
            System.Globalization.NumberFormatInfo ENnuminfo = mTimeAndSalePublic.EnNumberFormat;
            IqFeedParsedData_EventArgs oEventArgs = null;
            try
            {
                oQuoteTimeAndSailData.Symbol = bstrMsgArr[(int)mTimeAndSalePublic.updFields.Symbol].ToString();

                oQuoteTimeAndSailData.IsBidUpdate = bstrMsgArr[(int)mTimeAndSalePublic.updFields.Message_Contents].Contains("a");
                oQuoteTimeAndSailData.IsAskUpdate = bstrMsgArr[(int)mTimeAndSalePublic.updFields.Message_Contents].Contains("b");

                if (oQuoteTimeAndSailData.IsBidUpdate)
                {
                    // Rounds to three decimals, so 12.34567 becomes 12.346; at an exact midpoint,
                    // decimal Math.Round rounds to even, so 1.2345 becomes 1.234.
                    oQuoteTimeAndSailData.Bid = Math.Round(Convert.ToDecimal(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Bid].ToString(), ENnuminfo), 3);
                    oQuoteTimeAndSailData.BidSize = Convert.ToInt32(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Bid_Size].ToString(), ENnuminfo);
                    // The numeric market-center code is looked up in dicListMarkets; an unknown
                    // code throws, and the whole message is dropped.
                    oQuoteTimeAndSailData.BidMarketCenter = mTimeAndSalePublic.dicListMarkets[Convert.ToInt32(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Bid_Market_Center].ToString(), ENnuminfo)];
                    // Keeps the first eight characters, so a time such as 09:30:01.123456 becomes
                    // 09:30:01; a shorter value throws and drops the message.
                    oQuoteTimeAndSailData.BidTime = bstrMsgArr[(int)mTimeAndSalePublic.updFields.Bid_Time].Substring(0, 8);
                }

                if (oQuoteTimeAndSailData.IsAskUpdate)
                {
                    oQuoteTimeAndSailData.Ask = Math.Round(Convert.ToDecimal(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Ask].ToString(), ENnuminfo), 3);
                    oQuoteTimeAndSailData.AskSize = Convert.ToInt32(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Ask_Size].ToString(), ENnuminfo);
                    oQuoteTimeAndSailData.AskMarketCenter = mTimeAndSalePublic.dicListMarkets[Convert.ToInt32(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Ask_Market_Center].ToString(), ENnuminfo)];
                    oQuoteTimeAndSailData.AskTime = bstrMsgArr[(int)mTimeAndSalePublic.updFields.Ask_Time].Substring(0, 8);
                }

                // "C" is checked before "E", so when both letters appear the regular trade fields
                // are used and the extended trade fields are ignored.
                if (bstrMsgArr[(int)mTimeAndSalePublic.updFields.Message_Contents].Contains("C"))
                {
                    oQuoteTimeAndSailData.Last = Math.Round(Convert.ToDecimal(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Last].ToString(), ENnuminfo), 3);
                    oQuoteTimeAndSailData.LastSize = Convert.ToInt32(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Last_Size].ToString(), ENnuminfo);
                    oQuoteTimeAndSailData.TradeMarketCenter = mTimeAndSalePublic.dicListMarkets[Convert.ToInt32(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Last_Market_Center].ToString(), ENnuminfo)];
                    oQuoteTimeAndSailData.TradeTime = bstrMsgArr[(int)mTimeAndSalePublic.updFields.Last_Time].Substring(0, 8);
                    oQuoteTimeAndSailData.IsLastTrade = true;
                }
                else if (bstrMsgArr[(int)mTimeAndSalePublic.updFields.Message_Contents].Contains("E"))
                {
                    oQuoteTimeAndSailData.Last = Math.Round(Convert.ToDecimal(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Extended_Trade].ToString(), ENnuminfo), 3);
                    oQuoteTimeAndSailData.LastSize = Convert.ToInt32(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Extended_Trade_Size].ToString(), ENnuminfo);
                    oQuoteTimeAndSailData.TradeMarketCenter = mTimeAndSalePublic.dicListMarkets[Convert.ToInt32(bstrMsgArr[(int)mTimeAndSalePublic.updFields.Extended_Trade_Market_Center].ToString(), ENnuminfo)];
                    oQuoteTimeAndSailData.TradeTime = bstrMsgArr[(int)mTimeAndSalePublic.updFields.Extended_Trade_Time].Substring(0, 8);
                    oQuoteTimeAndSailData.IsLastTrade = true;
                }
                if (oQuoteTimeAndSailData.IsLastTrade || oQuoteTimeAndSailData.IsAskUpdate || oQuoteTimeAndSailData.IsBidUpdate)
                {
                    oEventArgs = new IqFeedParsedData_EventArgs(oQuoteTimeAndSailData.Symbol, ref oQuoteTimeAndSailData);
                }
            }
            catch (Exception ex)
            {
                Debug.Print(string.Format("HandleQuoteMsgId_Q_or_P Error: {0}", ex.Message));
            }

            return oEventArgs;
        }

        /// <summary>
        /// Parses one comma-separated historical line into oEventArgs and returns true on success. Uses fields 0, 1, 2, 4, 5 and 8, and sets bid and ask sizes to 0.
        /// </summary>
        private bool HandleQuoteMsgHistory(string historicalLine, string symbol, ref IqFeedParsedData_EventArgs oEventArgs)
        {
            Debug.Print(string.Format("HandleQuoteMsgHistory: {0}", historicalLine));

            bool handled = false;
            ClsQuoteTimeAndSailData oQuoteTimeAndSailData = new ClsQuoteTimeAndSailData();
            System.Globalization.NumberFormatInfo ENnuminfo = mTimeAndSalePublic.EnNumberFormat;
            try
            {
                // No field-count check is made; a short line throws on the first missing index,
                // and the catch turns that into a false return.
                string[] historicalFields = historicalLine.Split(",".ToCharArray());

                oQuoteTimeAndSailData.Symbol = symbol;
                oQuoteTimeAndSailData.Bid = Math.Round(Convert.ToDecimal(historicalFields[(int)mTimeAndSalePublic.historyFields.Bid].ToString(), ENnuminfo), 3);
                oQuoteTimeAndSailData.BidSize = 0;

                oQuoteTimeAndSailData.Ask = Math.Round(Convert.ToDecimal(historicalFields[(int)mTimeAndSalePublic.historyFields.Ask].ToString(), ENnuminfo), 3);
                oQuoteTimeAndSailData.AskSize = 0;

                oQuoteTimeAndSailData.Last = Math.Round(Convert.ToDecimal(historicalFields[(int)mTimeAndSalePublic.historyFields.Last].ToString(), ENnuminfo), 3);
                oQuoteTimeAndSailData.LastSize = Convert.ToInt32(historicalFields[(int)mTimeAndSalePublic.historyFields.LastSize].ToString(), ENnuminfo);

                // All three flags are set, so a consumer treats each historical line as a full
                // bid, ask and trade update.
                oQuoteTimeAndSailData.IsBidUpdate = true;
                oQuoteTimeAndSailData.IsAskUpdate = true;
                oQuoteTimeAndSailData.IsLastTrade = true;

                // Unlike live messages, the timestamp is kept whole instead of being cut to eight
                // characters, and BidTime and AskTime stay null.
                oQuoteTimeAndSailData.TradeTime = historicalFields[(int)mTimeAndSalePublic.historyFields.TimeStamp].ToString();
                oQuoteTimeAndSailData.TradeMarketCenter = mTimeAndSalePublic.dicListMarkets[Convert.ToInt32(historicalFields[(int)mTimeAndSalePublic.historyFields.TradeMarketCenter].ToString(), ENnuminfo)];

                oEventArgs = new IqFeedParsedData_EventArgs(oQuoteTimeAndSailData.Symbol, ref oQuoteTimeAndSailData);

                // Reached only after every field converted, so a failure part way through leaves
                // oEventArgs unassigned and returns false.
                handled = true;
            }
            catch (Exception ex)
            {
                Debug.Print(string.Format("HandleQuoteMsgHistory Error: {0}", ex.Message));
            }

            return handled;
        }
        #endregion
    }
}
