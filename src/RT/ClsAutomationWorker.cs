using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace RT
{
    public class InsTask
    {
        public string Symbol;

        public InsTask(string symbol)
        {
            Symbol = symbol;
        }
    }

    /// <summary>
    /// "Link to TOS": types each submitted symbol into the window of the other trading program,
    /// then gives the focus back to the main window. Nothing is typed while that program is not
    /// running.
    /// </summary>
    public class ClsAutomationWorker : QuoteWorkerThreadWrapperBase
    {
        private const string TosProcessName = "thinkorswim";
        private readonly frmClient _frmClient;
        private readonly Queue<InsTask> _taskQueue = new Queue<InsTask>();
        private bool _StopRequested = false;
        private bool _Prepare2Stop = false;

        public ClsAutomationWorker(ref frmClient frmClient)
        {
            _frmClient = frmClient;
        }

        public void SubmitTask(InsTask task)
        {
            // After Prepare2Stop, new symbols are dropped rather than queued.
            if (!_Prepare2Stop)
            {
                lock (_taskQueue)
                    _taskQueue.Enqueue(task);
            }
        }

        public void Prepare2Stop()
        {
            // The pending symbols are discarded, so no further typing happens for them once this
            // returns.
            _Prepare2Stop = true;
            lock (_taskQueue)
                _taskQueue.Clear();
        }

        public override void Stop()
        {
            _StopRequested = true;
            // Waits at most 3 s. The loop sees the flag after its 200 ms sleep or after the
            // current InsertSymbol.
            Thread.Join(TimeSpan.FromSeconds(3));
            base.Stop();
        }

        protected override void DoTask()
        {
            do
            {
                InsTask task = null;
                lock (_taskQueue)
                {
                    // Only the newest symbol matters when the selection moved on meanwhile.
                    while (_taskQueue.Count > 0)
                        task = _taskQueue.Dequeue();
                }
                if (task != null)
                    InsertSymbol(task.Symbol);
                else if (!_StopRequested)
                    Thread.Sleep(200);
            } while (!_StopRequested);
        }

        private void InsertSymbol(string symbol)
        {
            // Instances without a main window are skipped; the first one that has a main window
            // receives the keys.
            var tos = Process.GetProcessesByName(TosProcessName).FirstOrDefault(p => p.MainWindowHandle != IntPtr.Zero);
            if (tos == null)
            {
                PublicVar.oLoggerWorker.Print(string.Format("ClsAutomationWorker: {0} is not running, symbol {1} not linked", TosProcessName, symbol));
                return;
            }
            // The keys are sent from the UI thread without waiting, so the "sent" line below is
            // logged before the typing happens.
            _frmClient.BeginInvoke((MethodInvoker)delegate
            {
                Interaction.AppActivate(tos.Id);
                // SendWait types into whichever window is active, so the activation has to come
                // first. In symbol, + ^ % ~ ( ) { } are read as SendKeys codes, not as text.
                SendKeys.SendWait(symbol + "{ENTER}");
                _frmClient.FocusMe();
            });
            PublicVar.oLoggerWorker.Print(string.Format("ClsAutomationWorker: symbol {0} sent to {1}", symbol, TosProcessName));
        }
    }
}
