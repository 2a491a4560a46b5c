using System;
using System.IO;

using GarviRo.Diagnostics;

namespace FileTransfer
{
    /// <summary>
    /// Copies one file between the local disk and the device in blocks. An upload opens the remote
    /// file and writes block after block, the last one flagged as end of file. A download asks for
    /// block after block until the device flags the end.
    /// </summary>
    public class RemoteFileCopy : RemoteFileOperation
    {
        public RemoteFileCopy(FileInfo localFile, RemoteFileInfo remoteFile)
            : base(remoteFile)
        {
            this.localFile = localFile;
            this.direction = RemoteFileCopyDirectionEnum.Upload;
        }

        public RemoteFileCopy(RemoteFileInfo remoteFile, FileInfo localFile)
            : base(remoteFile)
        {
            this.localFile = localFile;
            this.direction = RemoteFileCopyDirectionEnum.Download;
        }

        public override void Start()
        {
            LogFile.Default.WriteLine("Remote file copy: Start: {0}: File: {1} Local: {2}", this.direction, this.RemoteFile.FileName, this.localFile.FullName);

            lock (this)
            {
                this.position = 0;
                this.endOfFile = false;

                if (this.direction == RemoteFileCopyDirectionEnum.Upload)
                {
                    this.localStream = this.localFile.OpenRead();
                    this.SendRequest(this.RemoteFile.Location.OpenFileAsync(this.RemoteFile.FileName, true, out this.blockLength));
                }
                else
                {
                    this.localStream = this.localFile.Create();
                    this.SendRequest(this.RemoteFile.Location.GetFileBlockAsync(this.RemoteFile.FileName, 0));
                }

                this.OnStarted();
            }
        }

        /// <summary>
        /// An upload sends an empty end-of-file block at the current offset so the device closes
        /// the file.
        /// </summary>
        public override void Cancel()
        {
            lock (this)
            {
                if (this.Status == RemoteFileOperationStatusEnum.Started)
                {
                    LogFile.Default.WriteLine("Remote file copy: Cancel: File: {0}", this.RemoteFile.FileName);

                    this.Request.Acknowledge();

                    if (this.direction == RemoteFileCopyDirectionEnum.Upload)
                    {
                        this.Request = this.RemoteFile.Location.CloseFileOnCancelAsync(this.RemoteFile.FileName, this.position);
                        this.Request.Send();
                    }

                    this.Finish(RemoteFileOperationStatusEnum.Cancelled);
                }
            }
        }

        /// <summary>
        /// Each answer moves the copy one block on. A refused or unanswered request ends it with
        /// an error, and Request keeps the request that failed.
        /// </summary>
        private void Request_AsyncResponseReceived(object sender, EventArgs e)
        {
            lock (this)
            {
                if (this.Status != RemoteFileOperationStatusEnum.Started)
                {
                    return;
                }

                try
                {
                    if (!this.Request.Succeeded)
                    {
                        this.Finish(RemoteFileOperationStatusEnum.CompletedWithError);
                    }
                    else if (this.direction == RemoteFileCopyDirectionEnum.Upload)
                    {
                        // The first answer is to the open, each later one to the block sent before.
                        this.OnProgressChanged(this.localStream.Length == 0 ? 100 : (int)(this.position * 100 / this.localStream.Length));

                        if (this.endOfFile)
                        {
                            this.Finish(RemoteFileOperationStatusEnum.Succeeded);
                        }
                        else
                        {
                            Byte[] data = new Byte[this.blockLength];
                            int length = this.localStream.Read(data, 0, data.Length);

                            this.endOfFile = (this.localStream.Position == this.localStream.Length);
                            this.SendRequest(this.RemoteFile.Location.WriteFileBlockAsync(this.RemoteFile.FileName, data, this.position, length, this.endOfFile));
                            this.position += length;
                        }
                    }
                    else
                    {
                        Stream remoteStream;
                        long offset;
                        long length;

                        if (!this.RemoteFile.Location.GetFileBlock(this.Request, out remoteStream, out offset, out length, out this.endOfFile))
                        {
                            this.Finish(RemoteFileOperationStatusEnum.CompletedWithError);
                            return;
                        }

                        remoteStream.Seek(offset, SeekOrigin.Begin);
                        this.localStream.Write(new BinaryReader(remoteStream).ReadBytes((int)length), 0, (int)length);
                        this.position += length;

                        if (this.endOfFile)
                        {
                            // The remote size may have been unknown; the copy now knows it.
                            this.RemoteFile.FileSize = this.position;
                            this.OnProgressChanged(100);
                            this.Finish(RemoteFileOperationStatusEnum.Succeeded);
                        }
                        else
                        {
                            this.OnProgressChanged(this.RemoteFile.FileSize > 0 ? (int)Math.Min(100, this.position * 100 / this.RemoteFile.FileSize) : 0);
                            this.SendRequest(this.RemoteFile.Location.GetFileBlockAsync(this.RemoteFile.FileName, this.position));
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogFile.Default.WriteLine("Remote file copy: Failed: {0}", ex.Message);

                    this.Finish(RemoteFileOperationStatusEnum.Failed);
                }
            }
        }

        /// <summary>
        /// The get request is reused from block to block, so the handler is detached first to be
        /// attached only once.
        /// </summary>
        private void SendRequest(AsyncRequest request)
        {
            request.AsyncResponseReceived -= this.Request_AsyncResponseReceived;
            request.AsyncResponseReceived += this.Request_AsyncResponseReceived;

            this.Request = request;
            this.Request.Send();
        }

        private void Finish(RemoteFileOperationStatusEnum status)
        {
            this.localStream.Close();

            LogFile.Default.WriteLine("Remote file copy: {0}: File: {1} Bytes: {2}", status, this.RemoteFile.FileName, this.position);

            this.OnCompleted(status);
        }

        private FileInfo localFile;
        private RemoteFileCopyDirectionEnum direction;
        private Stream localStream;
        private long blockLength;
        private long position;
        private bool endOfFile;
    }
}
