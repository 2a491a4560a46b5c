/*
 * Downloads one block of a remote file with a $PASHS,FIL,GET command and collects the binary
 * reply. The reply is an ACK line, then a $PASHR,FIL,GET, header with two length bytes, then data
 * and trailing bytes. The read loop moves through these stages by raising requiredCount as each
 * part is recognized. Sp4Device reuses one instance and calls Initialize before each block.
 * GetFileBlock later checks the checksum using the offsets defined here.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using System.Linq;

using GarviRo.Diagnostics;

namespace FileTransfer
{
    public class Sp4FileGetRequest : AsyncRequest
    {
        public static String ACK_RESPONSE = "$PASHR,ACK*3D";
        public static String FIL_GET_RESPONSE = "$PASHR,FIL,GET,";

        /// <summary>
        /// Offsets into the reply. The ACK text is 13 characters plus 2, so ACK_REQUIRED is 15. The
        /// 15-character FIL,GET header follows, which puts the length bytes at FLAGS_POSITION 30
        /// and the data at DATA_POSITION 37.
        /// </summary>
        public static int ACK_REQUIRED = Sp4FileGetRequest.ACK_RESPONSE.Length + 2;
        public static int FLAGS_POSITION = Sp4FileGetRequest.ACK_REQUIRED + Sp4FileGetRequest.FIL_GET_RESPONSE.Length;
        public static int DATA_POSITION = FLAGS_POSITION + 7;

        /// <summary>
        /// Length of the current block's data, read from the reply header; Initialize resets it to
        /// 0.
        /// </summary>
        public int DataLength = 0;

        public Sp4FileGetRequest(AsyncConnection connection, String driveName, String fileName, long startPosition)
            : base(connection)
        {
            this.Initialize(driveName, fileName, startPosition);
        }

        /// <summary>
        /// Resets every per-block field, including a fresh ResponseStream and cleared Failed and
        /// TimedOut, so the instance can be reused. Each block asks for 32768 bytes from
        /// startPosition, and the command fields are file, drive, start, then the size twice.
        /// </summary>
        public void Initialize(String driveName, String fileName, long startPosition)
        {
            this.DriveName = driveName;
            this.FileName = fileName;
            this.StartPosition = startPosition;
            this.DownloadSize = 32768;

            this.Command = String.Format("$PASHS,FIL,GET,{0},{1},{2},{3},{4}", this.FileName, this.DriveName, this.StartPosition.ToString(), this.DownloadSize.ToString(), this.DownloadSize.ToString());
            this.ResponseStream = new System.IO.MemoryStream();
            this.BinaryCommand = new Byte[] { };
            this.DataLength = 0;

            this.Failed = false;
            this.TimedOut = false;
            this.FilWriteError = 0;

            this.RequestTimeOut = 1000;
        }

        public String DriveName { get; private set; }

        public String FileName { get; private set; }

        public long StartPosition { get; private set; }

        public int DownloadSize { get; private set; }

        /// <summary>
        /// Reads until totalCount reaches requiredCount. requiredCount starts at the ACK length,
        /// becomes DATA_POSITION once the ACK is found, and becomes DATA_POSITION + DataLength + 3
        /// once the header is parsed. For a full 32768-byte block that is 32808 bytes, the same as
        /// the buffer size maxCharacters. Setting Failed ends the loop.
        /// </summary>
        protected override void OnAsyncResponseReceived()
        {
            int totalCount = 0;
            int requiredCount = Sp4FileGetRequest.ACK_REQUIRED;
            bool responseComplete = false;

            try
            {
                int maxCharacters = this.DownloadSize + 40;

                Byte[] result = new Byte[maxCharacters];
                Char[] responseHeader = new Char[Sp4FileGetRequest.FIL_GET_RESPONSE.Length];

                int endOfHeader = Sp4FileGetRequest.DATA_POSITION;

                int numBytesRead = 0;
                BinaryReader binaryReader = null;

                do
                {
                    // A zero-byte read sets Failed, and continue jumps to the loop test, which
                    // then stops.
                    numBytesRead = this.Connection.InputStream.Read(result, 0, maxCharacters);
                    if (numBytesRead == 0)
                    {
                        this.Failed = true;
                        continue;
                    }
                    totalCount += numBytesRead;

                    //Move to the end of the response buffer to write out the data read.
                    this.ResponseStream.Seek(0, SeekOrigin.End);

                    //Write data out to the response buffer.
                    for (int i = 0; i < numBytesRead; i++)
                    {
                        this.ResponseStream.WriteByte(result[i]);
                    }

                    // Each chunk is appended at the end and the stream is then rewound, so the
                    // reader parses from the start of everything received so far.
                    this.ResponseStream.Seek(0, SeekOrigin.Begin);

                    if (binaryReader == null)
                    {
                        binaryReader = new BinaryReader(this.ResponseStream);
                    }

                    //Check for the acknowledge and/or reply to the get file request command.
                    if (requiredCount == Sp4FileGetRequest.ACK_REQUIRED)
                    {
                        // The ACK check waits until 15 bytes have arrived; NAK or any other text
                        // fails the request.
                        if (totalCount >= requiredCount)
                        {
                            binaryReader.Read(responseHeader, 0, Sp4FileGetRequest.ACK_REQUIRED);

                            String responseHeaderName = new String(responseHeader);

                            if (responseHeaderName.Contains("NAK"))
                            {
                                LogFile.Default.WriteLine("File get request: NAK: Command: {0}", this.Command);

                                this.Failed = true;
                            }
                            else if (responseHeaderName.Contains(Sp4FileGetRequest.ACK_RESPONSE))
                            {
                                // Changing requiredCount here lets the header stage below run in
                                // the same pass when enough bytes have already arrived.
                                requiredCount = endOfHeader;
                            }
                            else
                            {
                                LogFile.Default.WriteLine("File get request: Cannot find response: {0} Command: {1}", Sp4FileGetRequest.ACK_RESPONSE, this.Command);

                                this.Failed = true;
                            }
                        }
                    }

                    if (requiredCount == endOfHeader)
                    {
                        if (totalCount >= requiredCount)
                        {
                            this.ResponseStream.Seek(Sp4FileGetRequest.ACK_REQUIRED, SeekOrigin.Begin);

                            binaryReader.Read(responseHeader, 0, Sp4FileGetRequest.FIL_GET_RESPONSE.Length);

                            String responseHeaderName = new String(responseHeader);

                            int idx = responseHeaderName.IndexOf(Sp4FileGetRequest.FIL_GET_RESPONSE);
                            if (idx != -1)
                            {
                                // The length is big-endian in the two bytes after the header: 0x01
                                // then 0x00 gives 256.
                                this.DataLength = (binaryReader.ReadByte() * 256) + binaryReader.ReadByte();

                                requiredCount = Sp4FileGetRequest.DATA_POSITION + this.DataLength + 3;
                            }
                            else
                            {
                                LogFile.Default.WriteLine("File get request: Cannot find response: {0} Command: {1}", Sp4FileGetRequest.FIL_GET_RESPONSE, this.Command);

                                this.Failed = true;
                            }
                        }
                    }

                    if (totalCount >= requiredCount)
                    {
                        responseComplete = true;
                    }
                } while (!responseComplete && !this.Failed);

                this.ResponseStream.Seek(0, SeekOrigin.Begin);
            }
            catch (Exception e)
            {
                // Any exception fails the request, and a TimeoutException from the stream also
                // sets TimedOut; the byte counts reached are logged.
                Trace.WriteLine(String.Format("!!! FAILED TotalCount : {0}", totalCount));
                Trace.WriteLine(e.Message);

                LogFile.Default.WriteLine("File get request: Failed: {0} Command: {1} Bytes read: {2} Bytes required: {3}", e.Message, this.Command, totalCount, requiredCount);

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
