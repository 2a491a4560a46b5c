/*
 * Builds and evaluates a $PASHS,FIL,DEL command for one remote file. The command text and an empty
 * response buffer are prepared in the constructor, and the answer is judged when the
 * response-received hook runs. That hook always ends by calling the base hook, so the base
 * handling runs even after an exception or an early return.
 */
using System;

using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Diagnostics;

namespace FileTransfer
{
    public class Sp4FileDeleteRequest : AsyncRequest
    {
        /// <summary>
        /// Passes an empty folder, so the command has two adjacent commas: drive "1" and file
        /// "a.txt" give "$PASHS,FIL,DEL,1,,a.txt".
        /// </summary>
        public Sp4FileDeleteRequest(AsyncConnection connection, String driveName, String fileName)
            : this(connection, driveName, String.Empty, fileName)
        {
        }

        public Sp4FileDeleteRequest(AsyncConnection connection, String driveName, String folderName, String filename)
            : base(connection)
        {
            this.DriveName = driveName;
            this.FolderName = folderName;
            this.FileName = filename;

            this.Command = String.Format("$PASHS,FIL,DEL,{0},{1},{2}", this.DriveName, this.FolderName, this.FileName);
            this.ResponseStream = new System.IO.MemoryStream();
            this.RequestTimeOut = 5000;
        }

        public String DriveName { get; private set; }

        public String FolderName { get; private set; }

        public String FileName { get; private set; }

        /// <summary>
        /// Waits half a second for the reply to build up, then makes a single read of up to 1024
        /// bytes; success means only that the text contains ACK. A zero-byte read fails. A closed
        /// connection returns before reading and leaves Failed unchanged. A TimeoutException also
        /// sets TimedOut.
        /// </summary>
        protected override void OnAsyncResponseReceived()
        {
            try
            {
                if (!this.Connection.IsOpen)
                {
                    return;
                }

                Thread.Sleep(500);

                byte[] result = new byte[1024];

                int numBytesRead = this.Connection.InputStream.Read(result, 0, 1024);
                if (0 == numBytesRead)
                {
                    this.Failed = true;

                    return;
                }

                for (int i = 0; i < numBytesRead; i++)
                {
                    System.Diagnostics.Trace.Write((char)result[i]);
                    this.ResponseStream.WriteByte(result[i]);
                }

                this.ResponseStream.Seek(0, SeekOrigin.Begin);

                StreamReader responseReader = new StreamReader(this.ResponseStream);

                string response = responseReader.ReadToEnd();

                if (response.Contains("ACK"))
                {
                    this.Failed = false;
                }
                else
                {
                    this.Failed = true;
                }
            }
            catch (Exception e)
            {
                this.Failed = true;
                if (e is TimeoutException)
                {
                    this.TimedOut = true;
                }
            }
            finally
            {
                base.OnAsyncResponseReceived();
            }
        }
    }
}
