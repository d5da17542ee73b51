// Stand-in for the product's threading utilities (BrariVan.Utility.Threading): a piece of work
// run on a background thread of its own, which is asked to abort when a wait for it times out.
using System;
using System.Runtime.ExceptionServices;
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
        private ExceptionDispatchInfo _error;

        public ThreadWorker(Action<ThreadWorker> work)
        {
            _work = work;
        }

        /// <summary>
        /// True once a Join timed out before the work ended.
        /// </summary>
        public bool IsAbortRequested
        {
            get { return _isAbortRequested; }
        }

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
        /// Waits until the work has ended and throws again the exception it ended with. True when
        /// the work ran to its end; false when it ended early on request, or when the time ran out
        /// first, which asks the work to end early.
        /// </summary>
        public bool Join(TimeSpan timeout)
        {
            if (_thread != null && !_thread.Join(timeout))
            {
                _isAbortRequested = true;
                return false;
            }
            _error?.Throw();
            return !_isAborted;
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
                _error = ExceptionDispatchInfo.Capture(exception);
            }
        }
    }
}
