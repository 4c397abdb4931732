/*
 * Runs DoTask on a thread created once in the constructor; Start begins it, Stop aborts it, and
 * IsCompleted turns true only after DoTask returns.
 */
using System.Threading;

namespace RT
{
    public abstract class QuoteWorkerThreadWrapperBase
    {
        public readonly Thread Thread;
        private bool _IsCompleted;

        protected abstract void DoTask();


        public QuoteWorkerThreadWrapperBase()
        {
            Thread = new Thread(StartTask);
        }


        /// <summary>
        /// A Thread can be started only once, so a second Start on the same instance throws.
        /// </summary>
        public virtual void Start()
        {
            Thread.Start();
        }


        public virtual void Stop()
        {
            Thread.Abort();
        }


        public bool IsCompleted
        {
            get
            {
                return _IsCompleted;
            }
        }


        private void StartTask()
        {
            _IsCompleted = false;
            DoTask();
            _IsCompleted = true;
        }
    }
}
