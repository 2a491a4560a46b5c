using System;

using GarviRo.Diagnostics;

namespace FileTransfer
{
    /// <summary>
    /// Sp4FileStatusRequest class
    /// </summary>
    class Sp4FileStatusRequest : AsyncRequest
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connection">Parent connection</param>
        /// <param name="driveName">The drive to find parameters for (for example: "A1:")</param>
        public Sp4FileStatusRequest(AsyncConnection connection, string driveName)
            : base(connection)
        {
            DriveName = driveName;
            TotalMemory = 0;
            FreeMemory = 0;
            Command = string.Format("$PASHQ,FIL,STS,{0}", DriveName);
            ResponseStream = new System.IO.MemoryStream();
            // In milliseconds.
            RequestTimeOut = 6000; // longer timeout cause it can be slow when there are lots of files on the drive

        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when an asynchronous response has been received
        /// </summary>
        protected override void OnAsyncResponseReceived()
        {
            string responseString = string.Empty;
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
                // A read of zero bytes means the stream gave nothing back, and that counts as a
                // failure.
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
                // Removing the trailing CR/LF before the checksum check keeps the line ending out
                // of the checked text.
                responseString = sr.ReadToEnd().TrimEnd(new char[] { (char)13, (char)10 });

                if (responseString.Contains("NAK"))
                {
                    Failed = true;
                    return;
                }

                // On success TotalMemory and FreeMemory are filled in; on failure they stay 0.
                if (!DecodeFileStatus(responseString))
                {
                    Failed = true;
                    return;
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
                LogFile.Default.WriteLine("File status request: {0}: Sent: {1} Received: {2}", Failed ? "Failed" : "Succeeded", Command, responseString);
                base.OnAsyncResponseReceived();
            }
        }

        /// <summary>
        /// Decodes the file status, called by OnAsyncResponseReceived()
        /// </summary>
        /// <param name="response">Response string</param>
        /// <returns>True if the file status was decoded successfully</returns>
        private bool DecodeFileStatus(string response)
        {
            try
            {
                string validated = Sp4Device.CheckResponse(response);
                if (validated == null)
                {
                    return false;
                }

                string[] fields = validated.Split(',');

                long totalMemory, freeMemory;
                if (fields.Length > 2 && fields[0].Contains("$PASHR") && fields[1].Contains("FIL") && fields[2].Contains("STS"))
                {
                    totalMemory = 0;
                    freeMemory = 0;

                    int numFiles;
                    // Fields: 3 is the file count (parsed but not used), 4 is total memory, 5 is
                    // free memory. A missing field throws, and the catch returns false.
                    if (int.TryParse(fields[3], out numFiles) && long.TryParse(fields[4], out totalMemory) && long.TryParse(fields[5], out freeMemory))
                    {
                        TotalMemory = totalMemory;
                        FreeMemory = freeMemory;
                        return true;
                    }
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the name of the drive (for example: "A1:")
        /// </summary>
        public string DriveName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the calculated total size of memory on the receiver
        /// </summary>
        public long TotalMemory
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the total free memory on the receiver
        /// </summary>
        public long FreeMemory
        {
            get;
            private set;
        }

        #endregion
    }
}
