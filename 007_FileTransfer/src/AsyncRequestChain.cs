using System;
using System.Collections.Generic;

namespace FileTransfer
{
    /// <summary>
    /// Sends its commands one after the other on the same connection. Command holds the step being
    /// answered. AsyncResponseReceived is raised once, after the last step or the first failure.
    /// </summary>
    public abstract class AsyncRequestChain : AsyncRequest
    {
        public AsyncRequestChain(AsyncConnection connection)
            : base(connection)
        {
        }

        /// <summary>
        /// Steps may be added while the chain runs, even from the response handler.
        /// </summary>
        public void Add(String command)
        {
            this.commands.Add(command);

            if (this.commands.Count == 1)
            {
                this.Command = command;
            }
        }

        internal override void ReceiveResponse()
        {
            this.OnAsyncResponseReceived();

            if (!this.Failed && this.step + 1 < this.commands.Count)
            {
                this.Command = this.commands[++this.step];
                this.Send();
            }
            else
            {
                base.OnAsyncResponseReceived();
            }
        }

        private List<String> commands = new List<String>();
        private int step;
    }
}
