using System;

namespace FileTransfer
{
    /// <summary>
    /// Progress of an operation as a whole percentage.
    /// </summary>
    public class RemoteFileOperationProgressEventArgs : EventArgs
    {
        internal RemoteFileOperationProgressEventArgs(int percent)
        {
            this.Percent = percent;
        }

        public int Percent { get; private set; }
    }

    /// <summary>
    /// How many times the current step has been retried so far.
    /// </summary>
    public class RemoteFileOperationRetryEventArgs : EventArgs
    {
        internal RemoteFileOperationRetryEventArgs(int count)
        {
            this.RetryCount = count;
        }

        public int RetryCount { get; private set; }
    }

    /// <summary>
    /// Carries the final status of an operation.
    /// </summary>
    public class RemoteFileOperationCompletedEventArgs : EventArgs
    {
        internal RemoteFileOperationCompletedEventArgs(RemoteFileOperationStatusEnum status)
        {
            this.Status = status;
        }

        public RemoteFileOperationStatusEnum Status { get; private set; }
    }
}
