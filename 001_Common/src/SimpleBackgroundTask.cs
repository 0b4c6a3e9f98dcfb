/*
 * Runs a delegate on a BackgroundWorker that each constructor starts at once, then reports the
 * outcome through a completion callback. The plain variant reports only the exception, or null on
 * success. The generic variant also hands back the returned value. A cancellable overload gives
 * the work a delegate that polls for cancellation, which Cancel requests.
 */
using System;
using System.ComponentModel;

namespace Common
{
    public class SimpleBackgroundTask
    {
        /// <summary>
        /// The constructor sets only one of these, and DoWork checks work first.
        /// </summary>
        Action work;
        Action<Func<bool>> workc;

        Action<Exception> whenDone;
        BackgroundWorker worker;

        void init(Action<Exception> whenDone)
        {
            this.whenDone = whenDone;
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Set to a delegate that always returns false; nothing in this class reads it.
        /// </summary>
        Func<bool> isCancelled = () => { return false; };

        public SimpleBackgroundTask(Action work, Action<Exception> whenDone)
        {
            this.work = work;
            init(whenDone);
        }

        public SimpleBackgroundTask(Action<Func<bool>> work, Action<Exception> whenDone)
        {
            this.workc = work;
            init(whenDone);
            worker.WorkerSupportsCancellation = true;
        }

        public void Cancel()
        {
            worker.CancelAsync();
        }

        /// <summary>
        /// Cancellable work must poll the supplied delegate itself. Since e.Cancel is never set,
        /// stopping early is reported as a normal completion.
        /// </summary>
        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (work != null)
            {
                work();
            }
            else if (workc != null)
            {
                workc(() => { return worker.CancellationPending; });
            }
        }

        /// <summary>
        /// Handlers are detached and the worker disposed after the callback, so each instance runs
        /// its work only once.
        /// </summary>
        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            whenDone(e.Error);

            worker.DoWork -= worker_DoWork;
            worker.RunWorkerCompleted -= worker_RunWorkerCompleted;

            worker.Dispose();
        }
    }

    public class SimpleBackgroundTask<TResult>
    {
        Func<TResult> work;
        Action<TResult, Exception> whenDone;
        BackgroundWorker worker;

        /// <summary>
        /// Written on the worker thread and read in the completion handler. It stays
        /// default(TResult) if work throws.
        /// </summary>
        TResult result;

        public SimpleBackgroundTask(Func<TResult> work, Action<TResult, Exception> whenDone)
        {
            this.work = work;
            this.whenDone = whenDone;

            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            worker.RunWorkerAsync();
        }

        void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            result = work();
        }

        void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            whenDone(result, e.Error);

            worker.DoWork -= worker_DoWork;
            worker.RunWorkerCompleted -= worker_RunWorkerCompleted;

            worker.Dispose();
        }
    }
}
