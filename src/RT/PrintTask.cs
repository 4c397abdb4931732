/*
 * Holds one log message and the time it was queued, so the written stamp shows when Print was
 * called.
 */
using System;
using Microsoft.VisualBasic;

namespace RT
{
    public class PrintTask
    {
        private string _Msg;
        public string Msg
        {
            get
            {
                return _Msg;
            }
        }
        private DateTime _PrintTime;
        public DateTime PrintTime
        {
            get
            {
                return _PrintTime;
            }
        }

        public PrintTask(string msg)
        {
            _Msg = msg;
            // Falls back to the local clock until the time worker exists.
            _PrintTime = PublicVar.oTimeWorker !=null ? PublicVar.oTimeWorker.GetTimeNY() : DateAndTime.Now;
        }
    }
}
