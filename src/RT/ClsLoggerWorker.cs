using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using static RT.ClsDataTableHelper;

namespace RT
{
    public class ClsLoggerWorker : LThreadWrapperBase
    {
        public int GetIncompleteTaskCount()
        {
            return MsgQueue.Count;
        }

        private Queue<PrintTask> MsgQueue = new Queue<PrintTask>();
        private bool _StopRequested = false;
        public void Print(string msg)
        {
            lock (MsgQueue)
                MsgQueue.Enqueue(new PrintTask(msg));
        }

        public override void Stop()
        {
            _StopRequested = true;
            Thread.Join(TimeSpan.FromSeconds(3));
            base.Stop();
        }

        private LThreadWrapperBase.EDC oEdc = new LThreadWrapperBase.EDC();

        public ClsLoggerWorker()
        {
            // interface with NY time , PublicVar.oTimeWorker may be null for a while
            NYtimeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
            Start();
        }

        protected override void DoTask()
        {
            do
            {
                if (MsgQueue.Count > 0)
                {
                    PrintTask MsgPairToPrint;
                    lock (MsgQueue)
                        MsgPairToPrint = MsgQueue.Dequeue();
                    Save2TextFile(MsgPairToPrint);
                    Thread.Sleep(50);
                }
                else
                {
                    Thread.Sleep(100);
                }
            }
            // After a stop request the loop ends once the queued messages are written.
            while (_StopRequested == false || MsgQueue.Count > 0);
        }

        private readonly TimeZoneInfo NYtimeZoneInfo;
        // The day's file, named again at each write, so a run past midnight goes on in the new day's file.
        private string RtLogFile => string.Format(@"{0}rt_{1:d2}.{2:d2}.{3}.log", PublicVar.dirLog, DateTime.Now.Day, DateTime.Now.Month, DateTime.Now.Year);

        private void Save2TextFile(PrintTask oMsg)
        {
            // send to output window in Visual Studio
#if DEBUG
            Debug.Print(oMsg.Msg);
#endif
            try
            {
                // log file will be saved IN TIME ZONE NY
                using (var sw = File.AppendText(RtLogFile))
                {
                    var stamp = Strings.Format(oMsg.PrintTime, "HH:mm:ss");
                    sw.WriteLine(oEdc.EncryptData(string.Format("{0}   {1}", stamp, oMsg.Msg)));
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Debug.Print("DebugToFile fail. {0}", ex.Message);
                ProjectData.ClearProjectError();
            }
        }
    }
}
