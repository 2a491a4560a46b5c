using System;
using System.Linq;

using GarviRo.Diagnostics;

namespace FileTransfer
{
    /// <summary>
    /// Sp4 identification request chain
    /// </summary>
    class Sp4IdentificationRequest : AsyncRequestChain
    {
        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="connection">Parent connection</param>
        public Sp4IdentificationRequest(AsyncConnection connection)
            : base(connection)
        {
            // RID and PRT run in this order, and PRT's success adds a third step that needs
            // PortName.
            Add(PASHQ_RID);
            Add(PASHQ_PRT);
            ProductName = string.Empty;
            SerialNumber = string.Empty;
            PortName = string.Empty;
            ResponseStream = new System.IO.MemoryStream();
            RequestTimeOut = 6000;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when each asynchronous response has been received
        /// </summary>
        protected override void OnAsyncResponseReceived()
        {
            string responseString = string.Empty;

            // Called once per command in the chain, so the stream is emptied each time to keep
            // earlier replies out.
            ResponseStream.SetLength(0);
            try
            {
                // Don't do anything if the connection has been closed or if we've already failed. We shouldn't have to but just in case something weird is going on...
                if (!Connection.IsOpen || Failed)
                {
                    return;
                }

                // Give the receiver the time to receive all data
                System.Threading.Thread.Sleep(200);

                // Read the response into a buffer then file a string stream with the buffer, then convert the string stream to a string
                byte[] buffer = new byte[4096];
                int count = Connection.InputStream.Read(buffer, 0, 4096);
                if (count == 0)
                {
                    Failed = true;
                    return;
                }

                // Append the response block to our response stream
                for (int i = 0; i < count; i++) 
                {
                    System.Diagnostics.Trace.Write((char)buffer[i]);
                    ResponseStream.WriteByte(buffer[i]);
                }

                ResponseStream.Seek(0, System.IO.SeekOrigin.Begin);
                System.IO.StreamReader sr = new System.IO.StreamReader(ResponseStream);
                responseString = sr.ReadToEnd().TrimEnd(new char[] { (char)13, (char)10 });

                if (responseString.Contains("NAK"))
                {
                    Failed = true;
                    return;
                }

                string validated = Sp4Device.CheckResponse(responseString);
                if (validated == null) // bad checksum
                {
                    Failed = true;
                    return;
                }

                // Handle the response
                if (Command == PASHQ_RID)
                {
                    if (!DecodeRID(validated))
                    {
                        Failed = true;
                    }
                }
                else if (Command == PASHQ_PRT)
                {
                    if (!DecodePRT(validated))
                    {
                        Failed = true;
                    } 
                    else
                    {
                        // If we succeeded in getting PASHQ,RID and PASHQ,PRT then we also send PASHS,OUT,<name>,OFF
                        Add(PASHS_OUT_OFF);
                    }
                }
                else if (Command == PASHS_OUT_OFF)
                {
                    // This should return $PASHR,ACK
                    if (validated != "$PASHR,ACK")
                    {
                        Failed = true;
                    } 
                }
            }
            catch (Exception err)
            {
                Failed = true;
                if (err is TimeoutException)
                {
                    TimedOut = true;
                }
            }
            finally
            {
                // There is no call to base.OnAsyncResponseReceived here, unlike the single
                // requests.
                LogFile.Default.WriteLine("Identification request: {0}: Sent: {1} Received: {2}", Failed ? "Failed" : "Succeeded", Command, responseString);
            }
        }

        /// <summary>
        /// Decodes the response to the RID command ("$PASHQ,RID")
        /// </summary>
        /// <param name="response">Response string</param>
        /// <returns>True if the response was decoded successfully</returns>
        private bool DecodeRID(string response)
        {
            try 
            {
                string[] fields = response.Split(',');
                
                // $PASHR,RID,<ReceiverName>,<HwRev>,<BootRev>,<AppRev>,<FormSpec>,<datetime>,<serialnumber>,<checksum>
                if (fields.Length >= 3 && fields[0].Contains("$PASHR") && fields[1].Contains("RID")) 
                {
                    // Got a match!
                    ProductName = fields[2].Trim();
                    // The serial number is optional; a short reply keeps the empty default.
                    if (fields.Length >= 9) {
                        SerialNumber = fields[8].Trim();
                    }

                    return !string.IsNullOrEmpty(ProductName);
                }

                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes the response to the PRT command ("$PASHQ,PRT")
        /// </summary>
        /// <param name="response">Response string</param>
        /// <returns>True if the response was decoded successfully</returns>
        private bool DecodePRT(string response)
        {
            try
            {
                string[] fields = response.Split(',');
                if (fields.Length >= 3 && fields[0].Contains("$PASHR") && fields[1].Contains("PRT"))
                {
                    // Got a match!
                    PortName = fields[2].Trim();
                    return !string.IsNullOrEmpty(PortName);
                }

                return false;
            }
            catch (System.Exception)
            {
                return false;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the command PASHQ_RID ("$PASHQ,RID")
        /// </summary>
        private string PASHQ_RID
        {
            get { return "$PASHQ,RID"; }
        }

        /// <summary>
        /// Gets the command PASHQ_PRT ("$PASHQ,PRT")
        /// </summary>
        private string PASHQ_PRT
        {
            get { return "$PASHQ,PRT"; }
        }

        /// <summary>
        /// Gets turn front panel out off ("$PASHS,OUT,<FrontPanel Name>,OFF")
        /// </summary>
        private string PASHS_OUT_OFF
        {
            // This command is worked out again on each read, so it changes with PortName.
            get { return string.Format("$PASHS,OUT,{0},OFF", PortName); }
        }

        /// <summary>
        /// Gets the name of the connected receiver's product
        /// </summary>
        public string ProductName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the serial number of the connected receiver's product (for example, "1234567")
        /// </summary>
        public string SerialNumber
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the port name of the connected receiver's port (for example, "FrontPnl")
        /// </summary>
        public string PortName
        {
            get;
            private set;
        }

        #endregion
    }
}
