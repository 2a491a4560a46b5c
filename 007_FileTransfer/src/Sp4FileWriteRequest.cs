using System;
using System.Text;
using System.IO;

using GarviRo.Diagnostics;

namespace FileTransfer
{
    /// <summary>
    /// Sp4 file write request class
    /// </summary>
    public class Sp4FileWriteRequest : AsyncRequest  
    {
        #region Constructors

        /// <summary>
        /// Constructor, create or erase.
        /// </summary>
        /// <param name="connection">Parent connection</param>
        /// <param name="driveName">For example: "A1:"</param>
        /// <param name="fileName">File name</param>
        /// <param name="createNew">True to create a new file, false to erase any file with the same name</param>
        public Sp4FileWriteRequest(AsyncConnection connection, string driveName, string fileName, bool createNew)
            : base(connection)
        {
            DriveName = driveName;
            FileName = fileName;
            // The last field is 0 for createNew, else 1.
            Command = string.Format("$PASHS,FIL,WRT,OPN,{0},{1},{2}", DriveName, FileName, createNew ? 0 : 1);
            ResponseStream = new System.IO.MemoryStream(255);

        }

        /// <summary>
        /// Constructor, send data
        /// </summary>
        /// <param name="connection">Parent connection</param>
        /// <param name="driveName">For example: "A1:"</param>
        /// <param name="fileName">File name</param>
        /// <param name="data">The data to write</param>
        /// <param name="offset">Offset into data</param>
        /// <param name="length">Length to write</param>
        /// <param name="endOfFile">True => signals end of file</param>
        public Sp4FileWriteRequest(AsyncConnection connection, string driveName, string fileName, byte[] data, long offset, long length, bool endOfFile)
            : base(connection)
        {
            DriveName = driveName;
            FileName = fileName;

            // Figure out the total length so we can size the binary command buffer, which contains:
            // $PASHS,FIL,WRT,DAT,<COUNT><EOF><OFF3><OFF2><OFF1><OFF0><BINARY DATA><CC><CR><LF>
            //          19          2     1     1     1     1     1      length    1   1   1  = 29 + length
            BinaryCommand = new byte[length + 29];

            string block = "$PASHS,FIL,WRT,DAT,";
            byte[] blockBytes = Encoding.ASCII.GetBytes(block);

            int i = 0;
            for (i = 0; i < blockBytes.Length; i++)
            {
                BinaryCommand[i] = blockBytes[i];
            }

            // length
            BinaryCommand[i++] = (byte)((length >> 8) & 0xFF);
            BinaryCommand[i++] = (byte)((length & 0xFF));

            // EOF
            BinaryCommand[i++] = endOfFile ? (byte)0x00 : (byte)0x01;

            // Packed four bytes (binary)
            BinaryCommand[i++] = (byte)((offset >> 24) & 0xFF);
            BinaryCommand[i++] = (byte)((offset >> 16) & 0xFF);
            BinaryCommand[i++] = (byte)((offset >> 8) & 0xFF);
            BinaryCommand[i++] = (byte)((offset & 0xFF));

            // Copy the block to write
            for (int j = 0; j < length; j++)
            {
                // Copies from data[0] on; the offset argument only goes into the header and is not
                // used as an index into data.
                BinaryCommand[i++] = data[j];
            }

            // Calculate the checksum, after the command header
            byte checksum = 0;
            // The sum covers length, EOF, offset and data, but not the ASCII header. It wraps
            // modulo 256.
            for (int j = blockBytes.Length; j < i; j++)
            {
                checksum = (byte)((int)checksum + BinaryCommand[j]);
            }
            BinaryCommand[i++] = checksum;

            // CR, LF
            BinaryCommand[i++] = 0x0D;
            BinaryCommand[i++] = 0x0A;

            ResponseStream = new System.IO.MemoryStream(255);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when an asynchronous response has been received
        /// </summary>
        protected override void OnAsyncResponseReceived()
        {
            try
            {
                // Don't do anything if the connection has been closed. We shouldn't have to but just in case something weird is going on...
                if (!Connection.IsOpen)
                {
                    return;
                }

                const int BLOCK_LENGTH = 1024;
                int index;

                int n = 0;
                int t = 0;

                byte[] buf = new byte[BLOCK_LENGTH];

                System.IO.StreamReader sr = null;

                string responseString;
                // Replies are the prefix plus a numeric result; 0 means success.
                string replyPrefix = "$PASHR,FIL,WRT,";   // followed by a result code of 8,11,0 etc

                Failed = false;

                bool done = false;

                do
                {
                    // Read the next buffer of data
                    n = Connection.InputStream.Read(buf, 0, BLOCK_LENGTH);
                    if (n == 0)
                    {
                        throw new EndOfStreamException();
                    }
                    t = t + n;

                    // Append the response block to our response stream
                    ResponseStream.Seek(0, System.IO.SeekOrigin.End);
                    for (int i = 0; i < n; ++i)
                    {
                        ResponseStream.WriteByte(buf[i]);
                    }

                    // Convert to a string
                    ResponseStream.Seek(0, System.IO.SeekOrigin.Begin);
                    sr = new System.IO.StreamReader(ResponseStream);
                    responseString = sr.ReadToEnd();

                    if ((index = responseString.IndexOf(replyPrefix)) != -1 )
                    {
                        // Only try to decode it if we have a <CR><LF> (e.g. a complete response)
                        if (responseString.IndexOf('\n', index) != -1)
                        {
                            // The result codes are matched as text, so "{prefix}0" also matches a
                            // reply that starts with the same digit.
                            if (responseString.Contains(string.Format("{0}0", replyPrefix)))
                            {
                                done = true;
                            }
                            else if (responseString.Contains(string.Format("{0}11", replyPrefix)))
                            {
                                Failed = true;
                                FilWriteError = 20;
                            }
                            else if (responseString.Contains(string.Format("{0}8", replyPrefix)))
                            {
                                Failed = true;
                                FilWriteError = 20;
                            }
                            else
                            {
                                // "$PASHR,FIL,WRT,result*CC"
                                Failed = true;
                                // The expected reply "$PASHR,FIL,WRT,code*CC" splits into 5 parts,
                                // and the code is part 3.
                                String[] words = responseString.Split(new Char[] { ',', '*' });
                                if (words.Length == 5)
                                {
                                    FilWriteError = System.Convert.ToInt32(words[3]);
                                }
                                else
                                {
                                    FilWriteError = 22;
                                }
                            }
                        }
                    }
                } while (!done && !Failed);
            }
            catch (System.Exception err)
            {
                // Any exception is reported with error code 21, whatever its cause.
                FilWriteError = 21;
                Failed = true;
                if (err is TimeoutException)
                {
                    TimedOut = true;
                }
            }
            finally
            {
                base.OnAsyncResponseReceived();
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the DriveName, for example: "A1:"
        /// </summary>
        public string DriveName
        {
            get;
            private set;
        }


        /// <summary>
        /// Gets the file name to write
        /// </summary>
        public string FileName
        {
            get;
            private set;
        }


        #endregion

        // Maximum length of a block to write, preferred value
        public const long PREFERRED_BLOCK_LENGTH = 32768;
    }
}
