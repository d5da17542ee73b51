// Stand-in for the product's threading utilities (BrariVan.Utility.Threading): a piece of work
// run on a background thread of its own, which may be asked to abort and then ends itself.
using System;
using System.Threading;

namespace BrariVan.Utility.Threading
{
    /// <summary>
    /// Runs a piece of work on a background thread. The work is handed the worker, reads
    /// IsAbortRequested and, when it ends early on request, calls AbortExecution.
    /// </summary>
    public class ThreadWorker
    {
        private readonly Action<ThreadWorker> _work;
        private Thread _thread;
        private volatile bool _isAbortRequested;
        private volatile bool _isAborted;

        public ThreadWorker(Action<ThreadWorker> work)
        {
            _work = work;
        }

        /// <summary>
        /// True once RequestAbort was called.
        /// </summary>
        public bool IsAbortRequested
        {
            get { return _isAbortRequested; }
        }

        /// <summary>
        /// True when the work ended early on request.
        /// </summary>
        public bool IsAborted
        {
            get { return _isAborted; }
        }

        /// <summary>
        /// The exception the work ended with, or null.
        /// </summary>
        public Exception Error { get; private set; }

        /// <summary>
        /// Starts the work on a new background thread.
        /// </summary>
        public void Start()
        {
            _thread = new Thread(this.Execute);
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Waits until the work has ended; false when the time ran out first.
        /// </summary>
        public bool Join(TimeSpan timeout)
        {
            return _thread == null || _thread.Join(timeout);
        }

        /// <summary>
        /// Asks the work to end early.
        /// </summary>
        public void RequestAbort()
        {
            _isAbortRequested = true;
        }

        /// <summary>
        /// Called by the work when it ends early on request.
        /// </summary>
        public void AbortExecution()
        {
            _isAborted = true;
        }

        private void Execute()
        {
            try
            {
                _work(this);
            }
            catch (Exception exception)
            {
                this.Error = exception;
            }
        }
    }
}
