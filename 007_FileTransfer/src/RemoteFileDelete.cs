/*
 * Deletes one remote file by asking the file's Device for a delete request, sending it, and
 * turning the answer into a Succeeded or Failed completion. Cancel ends the operation as Cancelled
 * if it has not completed yet. When a request is already out, Cancel detaches the response
 * handler, so a later answer no longer reaches this operation.
 */
using System;

using GarviRo.Diagnostics;

namespace FileTransfer
{
    public class RemoteFileDelete : RemoteFileOperation
    {
        public RemoteFileDelete(RemoteFileInfo remoteFile)
            : base(remoteFile)
        {
        }

        public override void Start()
        {
            LogFile.Default.WriteLine("Remote file delete: Start: File: {0}", this.RemoteFile.FileName);

            this.Request = this.RemoteFile.Location.DeleteFileAsync(this.RemoteFile.FileName);
            this.Request.AsyncResponseReceived += new EventHandler(this.Request_AsyncResponseReceived);
            this.Request.Send();

            this.OnStarted();
        }

        /// <summary>
        /// The request is acknowledged before it is judged, so acknowledgement happens on success
        /// and on failure alike.
        /// </summary>
        private void Request_AsyncResponseReceived(object sender, EventArgs e)
        {
            this.Request.Acknowledge();

            if (this.Request.Succeeded)
            {
                LogFile.Default.WriteLine("Remote file delete: Succeeded: File: {0}", this.RemoteFile.FileName);

                this.OnCompleted(RemoteFileOperationStatusEnum.Succeeded);
            }
            else
            {
                LogFile.Default.WriteLine("Remote file delete: Failed: File: {0}", this.RemoteFile.FileName);

                this.OnCompleted(RemoteFileOperationStatusEnum.Failed);
            }
        }

        public override void Cancel()
        {
            // Before Start runs, Status still holds its default and there is no request to
            // acknowledge or detach. Any completed status makes Cancel do nothing.
            if (this.Status == default(RemoteFileOperationStatusEnum) || this.Status == RemoteFileOperationStatusEnum.Started)
            {
                LogFile.Default.WriteLine("Remote file delete: Cancel: File: {0}", this.RemoteFile.FileName);

                if (this.Status == RemoteFileOperationStatusEnum.Started)
                {
                    this.Request.Acknowledge();
                    this.Request.AsyncResponseReceived -= new EventHandler(this.Request_AsyncResponseReceived);
                }

                this.OnCompleted(RemoteFileOperationStatusEnum.Cancelled);
            }
        }
    }
}
