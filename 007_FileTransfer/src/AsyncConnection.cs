using System;
using System.IO;

namespace FileTransfer
{
    /// <summary>
    /// A link to a receiver that raises AsyncDataReceived when bytes are waiting to be read from
    /// InputStream.
    /// </summary>
    public abstract class AsyncConnection
    {
        public event EventHandler AsyncDataReceived;

        public abstract Boolean IsOpen { get; }

        public abstract void Open();
        public abstract void Close();

        public Stream InputStream { get; protected set; }
        public Stream OutputStream { get; protected set; }

        protected virtual void OnAsyncDataReceived()
        {
            EventHandler handler = this.AsyncDataReceived;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
