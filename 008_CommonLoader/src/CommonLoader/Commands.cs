namespace CommonLoader
{
    using System;
    using System.IO.Ports;
    using System.Threading;

    /// <summary>
    /// Class representing a commands.
    /// </summary>
    public class Commands
    {
        /// <summary>
        /// Enum describing a command status.
        /// </summary>
        public enum CommandStatusEnum : int
        {
            /// <summary>
            /// None command.
            /// </summary>
            None = 0,

            /// <summary>
            /// Command was sent.
            /// </summary>
            Sent,

            /// <summary>
            /// Response was received. 
            /// </summary>
            Received,

            /// <summary>
            /// Error during sending or receiving.
            /// </summary>
            Error
        };

        /// <summary>
        /// A variable for error message.
        /// </summary>
        protected string myErrorMessage;
        
        /// <summary>
        /// A variable for command status.
        /// </summary>
        protected CommandStatusEnum myCommandStatus = CommandStatusEnum.None;

        /// <summary>
        /// A variable for answer
        /// </summary>
        protected byte[] myAnswer = new byte[65535];

        /// <summary>
        /// A variable for answer length
        /// </summary>
        protected long myAnswerLength = 0;

        /// <summary>
        /// A variable if the selected file is a beta bomb.
        /// </summary>
        protected bool myIsBetaBomb = false;

        /// <summary>
        /// Initializes a new instance of the Commands class.
        /// </summary>
        public Commands()
        {
            myCommandStatus = CommandStatusEnum.None;
            myAnswerLength = 0;
            myErrorMessage = "";
            myIsBetaBomb = false;
        }

        /// <summary>
        /// Gets or sets the command status.
        /// </summary>
        public CommandStatusEnum MyCommandStatus
        {
            get { return myCommandStatus; }
            set { myCommandStatus = value; }
        }

        /// <summary>
        /// Gets or sets error message.
        /// </summary>
        public string MyErrorMessage
        {
            get { return myErrorMessage; }
            set { myErrorMessage = value; }
        }

        /// <summary>
        /// Gets or sets myAnswer variable.
        /// </summary>
        public byte[] MyAnswer
        {
            get { return myAnswer; }
            set { myAnswer = value; }
        }

        /// <summary>
        /// Gets or sets the length of answer.
        /// </summary>
        public long MyAnswerLength
        {
            get { return myAnswerLength; }
            set { myAnswerLength = value; }
        }

        /// <summary>
        /// Gets or sets IsBetaBomb variable.
        /// </summary>
        public bool MyIsBetaBomb
        {
            get { return myIsBetaBomb; }
            set { myIsBetaBomb = value; }
        }

        /// <summary>
        /// Enum describing a command result.
        /// </summary>
        public enum CommandResultsEnum : int
        {
            /// <summary>
            /// Failed to send a command.
            /// </summary>
            SendFailed = 0,

            /// <summary>
            /// No answer from a device.
            /// </summary>
            NoAnswer,

            /// <summary>
            /// Bad answer from a device.
            /// </summary>
            BadAnswer,

            /// <summary>
            /// Geofencing address.
            /// </summary>
            GeoFence,

            /// <summary>
            /// Command successfully finished.
            /// </summary>
            OK
        };

        /// <summary>
        /// Initialisation of a command answer variables.
        /// </summary>
        public void Initialize()
        {
            // The whole buffer is zeroed, not just the used part, so stale bytes from a longer
            // earlier answer cannot be read as part of a shorter new one.
            for (int i = 0; i < myAnswer.Length; i++)
            {
                myAnswer[i] = 0;
            }

            myAnswerLength = 0;
            myCommandStatus = CommandStatusEnum.None;
        }

        /// <summary>
        /// Get answer from serial port.
        /// </summary>
        /// <param name="stream">Receiving serial stream.</param>
        /// <returns>Return True, if the answer was successfully gotten, else return False.</returns>
        public bool ReadAnswer(SerialPort stream)
        {
            bool flag = false;
            bool readFailed = false;

            // if the serial port stream is open
            if (stream.IsOpen)
            {
                try
                {
                    try
                    {
                        // if there is a byte to read
                        if (stream.BytesToRead > 0)
                        {
                            // The loop drains the port byte by byte; after the buffer empties it
                            // waits 200 ms once so bytes still in transit are collected with the
                            // same answer.
                            do
                            {
                                // if the serial port stream is still open
                                if (stream.IsOpen)
                                {
                                    // read and assign a byte to the response array
                                    myAnswer[myAnswerLength++] = (byte)stream.ReadByte();
                                }
                                else
                                {
                                    break;
                                }
                                
                                // if no byte to read, sleep
                                if (stream.BytesToRead == 0)
                                {
                                    Thread.Sleep(200);
                                }
                            }
                            while (stream.BytesToRead > 0 && myAnswerLength < myAnswer.Length);
                        }
                    }
                    catch (InvalidOperationException e)
                    {
                        MyErrorMessage = e.Message;
                        myCommandStatus = CommandStatusEnum.Error;
                        readFailed = true;
                    }
                }
                finally
                {
                    if (!readFailed)
                    {
                        flag = true;
                        myCommandStatus = CommandStatusEnum.Received;
                    }
                }
                
                return flag;
            }
            else
            {
                // A closed port leaves the status unchanged, so a command still marked Sent keeps
                // waiting in GetAnswer until it times out.
                System.Diagnostics.Debug.WriteLine("ReadAnswer failed. COM is closed.");
                return false;
            }
        }

        /// <summary>
        /// GetAnswer
        /// </summary>
        /// <param name="isCancel">Parameter is True, if waiting must be cancelled, else it is False.</param>
        /// <param name="count">Parameter for a timeout.</param>
        /// <returns>Return True, if answer was gotten, else return False.</returns>
        public bool GetAnswer(bool isCancel, int count = 20)
        {
            // wait for an answer or a cancel request, wait not more than 20 times the time to receive an answer 
            do
            {
                Thread.Sleep(50);
                count--;
            }
            while ((this.myCommandStatus == CommandStatusEnum.Sent || this.myCommandStatus == CommandStatusEnum.Sent) && (count > 0) && !(isCancel == true));

            // if the answer wasn't received successfully
            if (this.myCommandStatus != CommandStatusEnum.Received)
            {
                return false;
            }

            return true;
        }
    }
}
