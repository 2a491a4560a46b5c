using System;
using System.IO;
using System.Text;
using System.Threading;

namespace FileTransfer
{
    /// <summary>
    /// One command sent on a connection. The response handler runs on the connection's thread when
    /// the first bytes of the answer arrive and reads the rest itself. If nothing arrives within
    /// RequestTimeOut milliseconds the request fails as timed out.
    /// </summary>
    public abstract class AsyncRequest
    {
        public AsyncRequest(AsyncConnection connection)
        {
            this.Connection = connection;
            this.Command = String.Empty;
            this.BinaryCommand = new Byte[] { };
            this.RequestTimeOut = 4000;
        }

        /// <summary>
        /// Raised once per Send, after the response was handled or the request timed out.
        /// </summary>
        public event EventHandler AsyncResponseReceived;

        public AsyncConnection Connection { get; private set; }
        public String Command { get; protected set; }
        public Byte[] BinaryCommand { get; protected set; }
        public Stream ResponseStream { get; protected set; }
        public int RequestTimeOut { get; protected set; }
        public Boolean Failed { get; protected set; }
        public Boolean TimedOut { get; protected set; }
        public int FilWriteError { get; protected set; }

        public Boolean Succeeded
        {
            get { return !this.Failed; }
        }

        /// <summary>
        /// Sends BinaryCommand when it holds bytes, else Command followed by CR LF.
        /// </summary>
        public void Send()
        {
            Byte[] data = (this.BinaryCommand != null && this.BinaryCommand.Length > 0) ? this.BinaryCommand : Encoding.ASCII.GetBytes(this.Command + "\r\n");

            lock (this)
            {
                this.waiting = true;
                this.Connection.AsyncDataReceived += this.Connection_AsyncDataReceived;
                this.timer = new Timer(this.Timer_Elapsed, null, this.RequestTimeOut, Timeout.Infinite);
            }

            this.Connection.OutputStream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Stops waiting for the answer: later bytes and the time-out no longer reach this request.
        /// Returns false when it had already stopped.
        /// </summary>
        public Boolean Acknowledge()
        {
            lock (this)
            {
                if (!this.waiting)
                {
                    return false;
                }

                this.waiting = false;
                this.Connection.AsyncDataReceived -= this.Connection_AsyncDataReceived;
                this.timer.Dispose();

                return true;
            }
        }

        /// <summary>
        /// Reads the answer; overrides call the base last to raise AsyncResponseReceived.
        /// </summary>
        protected virtual void OnAsyncResponseReceived()
        {
            this.RaiseAsyncResponseReceived();
        }

        internal virtual void ReceiveResponse()
        {
            this.OnAsyncResponseReceived();
        }

        private void RaiseAsyncResponseReceived()
        {
            EventHandler handler = this.AsyncResponseReceived;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void Connection_AsyncDataReceived(object sender, EventArgs e)
        {
            if (this.Acknowledge())
            {
                this.ReceiveResponse();
            }
        }

        private void Timer_Elapsed(object state)
        {
            if (this.Acknowledge())
            {
                this.Failed = true;
                this.TimedOut = true;
                this.RaiseAsyncResponseReceived();
            }
        }

        private Boolean waiting;
        private Timer timer;
    }
}
