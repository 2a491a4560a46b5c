/*
 * Subclasses implement Start and Cancel and report through the protected helpers, which keep
 * Status in step with what they raise. OnStarted only records Started. OnCompleted stores the
 * final status before raising Completed, so handlers already see it in Status. Progress travels as
 * an integer percent through ProgressChanged.
 */
using System;

namespace FileTransfer
{
    /// <summary>
    /// An operation on one remote file that reports its progress and its final status.
    /// </summary>
    public abstract class RemoteFileOperation
    {
        public RemoteFileOperation(RemoteFileInfo remoteFile)
        {
            this.RemoteFile = remoteFile;
        }

        public event EventHandler<RemoteFileOperationProgressEventArgs> ProgressChanged;
        public event EventHandler<RemoteFileOperationCompletedEventArgs> Completed;

        public RemoteFileInfo RemoteFile { get; private set; }

        /// <summary>
        /// The request now on the wire, or the last one sent.
        /// </summary>
        public AsyncRequest Request { get; protected set; }

        /// <summary>
        /// Set only by OnStarted and OnCompleted; it holds the enum default until one of them runs.
        /// </summary>
        public RemoteFileOperationStatusEnum Status { get; private set; }

        public abstract void Start();
        public abstract void Cancel();

        protected void OnStarted()
        {
            this.Status = RemoteFileOperationStatusEnum.Started;
        }

        protected void OnProgressChanged(int percent)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null test and the call cannot cause a null invocation; OnCompleted does
            // the same.
            EventHandler<RemoteFileOperationProgressEventArgs> handler = this.ProgressChanged;

            if (handler != null)
            {
                handler(this, new RemoteFileOperationProgressEventArgs(percent));
            }
        }

        protected void OnCompleted(RemoteFileOperationStatusEnum status)
        {
            this.Status = status;

            EventHandler<RemoteFileOperationCompletedEventArgs> handler = this.Completed;

            if (handler != null)
            {
                handler(this, new RemoteFileOperationCompletedEventArgs(status));
            }
        }
    }

    public class RemoteFileOperationProgressEventArgs : EventArgs
    {
        internal RemoteFileOperationProgressEventArgs(int percent)
        {
            this.Percent = percent;
        }

        public int Percent { get; private set; }
    }

    public class RemoteFileOperationRetryEventArgs : EventArgs
    {
        internal RemoteFileOperationRetryEventArgs(int count)
        {
            this.RetryCount = count;
        }

        public int RetryCount { get; private set; }
    }

    public class RemoteFileOperationCompletedEventArgs : EventArgs
    {
        internal RemoteFileOperationCompletedEventArgs(RemoteFileOperationStatusEnum status)
        {
            this.Status = status;
        }

        public RemoteFileOperationStatusEnum Status { get; private set; }
    }
}
