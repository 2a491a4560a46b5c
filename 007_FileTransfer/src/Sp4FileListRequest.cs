using System;
using System.Collections.Generic;
using System.Linq;

using GarviRo.Diagnostics;

namespace FileTransfer
{
    /// <summary>
    /// File list request class
    /// </summary>
    public class Sp4FileListRequest : AsyncRequest
    {
        #region Constructors

        /// <summary>
        /// Constructor. Lists a specific drive.
        /// </summary>
        /// <param name="connection">Parent connection</param>
        /// <param name="driveName">Drive name</param>
        public Sp4FileListRequest(AsyncConnection connection, string driveName)
            : base(connection)
        {
            DriveName = driveName;
            FolderName = string.Empty;
            Command = string.Format("$PASHQ,FIL,LST,{0}", DriveName);
            ResponseStream = new System.IO.MemoryStream();
        }

        /// <summary>
        /// Constructor. Lists a specific folder.
        /// </summary>
        /// <param name="connection">Parent connection</param>
        /// <param name="driveName">Drive name</param>
        /// <param name="folderName">Folder name</param>
        public Sp4FileListRequest(AsyncConnection connection, string driveName, string folderName)
            : base(connection)
        {
            DriveName = driveName;
            FolderName = folderName;
            Command = string.Format("$PASHQ,FIL,LST,{0},{1}", DriveName, FolderName);
            ResponseStream = new System.IO.MemoryStream();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when an asynchronous response has been received
        /// </summary>
        protected override void OnAsyncResponseReceived()
        {
            // Starts empty so the log line in the finally block has a string to write even when
            // reading throws before anything arrives.
            string responseString = string.Empty;
            try
            {
                // Don't do anything if the connection has been closed. We shouldn't have to but just in case something weird is going on...
                if (!Connection.IsOpen)
                {
                    return;
                }

                // Each read takes at most one block; the full reply is rebuilt from all blocks
                // gathered so far.
                const int BLOCK_LENGTH = 16384;
                byte[] binaryBuffer = new byte[BLOCK_LENGTH];
                int numBytesRead = 0;       // Number of bytes of the last read
                int totalBytesRead = 0;     // Total number of bytes received
                int numValuesExpected = -1; // Number expected

                System.IO.StreamReader reader = null;

                // We stop when the last file response is received. We recognize this by:
                //
                // 1. NAK is received
                // 2. First response is $PASHR,FIL,LST,0 (no files)
                // 3. First response is $PASHR,FIL,LST,N and a complete $PASHR,FIL,LST,N,N-1 is received

                string lastFileString = string.Empty;

                Failed = false;
                bool stopDownload = false;

                // Read the responses
                do
                {
                    // Read the next buffer of data
                    numBytesRead = Connection.InputStream.Read(binaryBuffer, 0, BLOCK_LENGTH);
                    if (numBytesRead == 0)
                    {
                        Failed = true;
                        continue;
                    }
                    // This counts bytes, not list entries, so the 17 test below means "at least 17
                    // bytes have arrived", about the length of the "$PASHR,FIL,LST,N," header.
                    totalBytesRead += numBytesRead;

                    // Append the response block to our response stream
                    ResponseStream.Seek(0, System.IO.SeekOrigin.End);
                    for (int i = 0; i < numBytesRead; ++i)
                    {
                        ResponseStream.WriteByte(binaryBuffer[i]);
                    }

                    // Convert to a string
                    ResponseStream.Seek(0, System.IO.SeekOrigin.Begin);
                    // The whole buffer is decoded again on each pass, so a line split across two
                    // reads is whole once its second half arrives.
                    reader = new System.IO.StreamReader(ResponseStream);
                    responseString = reader.ReadToEnd();

                    // On NAK, continue jumps to the loop test, and because Failed is now true the
                    // loop ends.
                    if (responseString.Contains("NAK"))
                    {
                        Failed = true;
                        continue;
                    }
                    
                    // Get the number of values that we should get for this request and make sure it's valid
                    if ((numValuesExpected == -1) && (totalBytesRead >= 17))
                    {
                        // $PASHR,FIL,LST,<number>
                        System.Text.RegularExpressions.Regex rgxValues = new System.Text.RegularExpressions.Regex(@"PASHR,FIL,LST,([0-9]+)[^0-9]");
                        // The regex needs a non-digit after the count, so a header cut off right after
                        // the number is left for the next pass.
                        System.Text.RegularExpressions.Match rgxMatch = rgxValues.Match(responseString);
                        if (rgxMatch.Success)
                        {
                            // Read only once; -1 means the count has not been seen yet.
                            numValuesExpected = int.Parse(rgxMatch.Groups[1].Value);
                            // Zero entries: the receiver sends only the header, so there is
                            // nothing more to wait for.
                            if (numValuesExpected == 0)
                            {
                                // No files! Got our response and better. 
                                stopDownload = true;
                                continue;
                            }
                            else
                            {
                                // Start of the last file response
                                lastFileString = string.Format("$PASHR,FIL,LST,{0},{1},", numValuesExpected, numValuesExpected-1);
                            }
                        }
                    }

                    // Do we have the last file yet?
                    if (!string.IsNullOrEmpty(lastFileString))  // then see if we've got the last file yet
                    {
                        int index = responseString.IndexOf(lastFileString);
                        if (index != -1)
                        {
                            int eol = responseString.IndexOf('\n', index);
                            // Stop only once the last entry has its line feed, so its checksum has
                            // arrived in full.
                            if (eol != -1) // if we've got it then stop
                            {
                                stopDownload = true; 
                                continue;
                            }
                        }
                    }
                                
                } while (!stopDownload && !Failed);

                // Now split the large response string up into ReponseList
                ResponseList = responseString.Split(new char[] { (char)13, (char)10 }).ToList();
                // Splitting on both CR and LF leaves an empty string between them, so empty
                // strings are removed here.
                ResponseList.RemoveAll(str => string.IsNullOrEmpty(str));

                // Check each of the checksums
                for (int i = 0; i < ResponseList.Count; i++)
                {
                    string response = ResponseList[i];
                    // A line with a bad checksum marks the whole request failed, but the other
                    // lines are still kept.
                    string validated = Sp4Device.CheckResponse(response);
                    if (validated == null)
                    {
                        LogFile.Default.WriteLine("File list request: Bad checksum: Sent: {0} Received: {1}", Command, response);
                        Failed = true;
                    }
                    ResponseList[i] = validated;
                }
                // Lines that failed the checksum became null above and are removed here, so
                // GetFileList only sees validated text.
                ResponseList.RemoveAll(str => string.IsNullOrEmpty(str));
            }
            catch (System.Exception err)
            {
                Failed = true;
                if (err is TimeoutException)
                {
                    TimedOut = true;
                }
            }
            finally
            {                
                // Runs on every exit path, including the early return when the connection is
                // closed.
                LogFile.Default.WriteLine("File list request: {0}: Sent: {1} Received:\r\n{2}", Failed ? "Failed" : "Succeeded", Command, responseString.Trim());
                base.OnAsyncResponseReceived();
            }
        }

        /// <summary>
        /// Get the remote file list
        /// </summary>
        /// <param name="device">Device</param>
        /// <returns>List of file info</returns>
        public List<RemoteFileInfo> GetFileList(Device device)
        {
            // Builds the list from the validated lines. It returns either the complete list or an
            // empty one, never a partial list.
            List<RemoteFileInfo> list = new List<RemoteFileInfo>();

            try
            {
                // With no drive name there is no file list to decode.
                if (string.IsNullOrEmpty(DriveName)) // root list has no folder
                {
                    return list;
                }

                int totalValues = 0;
                int currentValue = 0;

                // $PASHR,FIL,LST,<totVal>,<curVal>,<filNam*50>,<filSiz>,<curDat*8>,<curTim*6>,<dirFil>
                int totValIdx = 3;
                // Field positions after the "$PASHR,FIL,LST" prefix: 3 total, 4 index, 5 name, 6
                // size, 7 date, 8 time, 9 optional directory flag.
                int curValIdx = totValIdx + 1;
                int filNamIdx = curValIdx + 1;
                int filSizIdx = filNamIdx + 1;
                int curDatIdx = filSizIdx + 1;
                int curTimIdx = curDatIdx + 1;
                int dirFilIdx = curTimIdx + 1;

                foreach (string response in ResponseList)
                {
                    // Split the response into fields
                    string[] fields = response.Split(',');
                    // A line is skipped unless it has fields up to the time, index 8.
                    if (fields.Length <= curTimIdx)
                    {
                        continue; // file list responses all have at least the fields up to the time
                    }

                    int index = 0;

                    // "$PASHR"
                    if (!fields[index++].Contains("$PASHR"))
                    {
                        continue;
                    }

                    // "FIL"
                    if (!fields[index++].Contains("FIL"))
                    {
                        continue;
                    }

                    // "LST"
                    if (!fields[index++].Contains("LST"))
                    {
                        continue;
                    }

                    // <totVal>
                    if (!int.TryParse(fields[totValIdx], out totalValues))
                    {
                        continue;
                    }

                    // <curVal>
                    if (!int.TryParse(fields[curValIdx], out currentValue))
                    {
                        continue;
                    }

                    // If totalValues == 0 then it's just a response to say we don't have any files, so we're done
                    if (totalValues == 0)
                    {
                        // A reply of zero entries gives an empty list, even if other lines arrived
                        // with it.
                        list.Clear();
                        return list;
                    }

                    // <filNam>
                    // <filSiz>
                    RemoteFileTypeEnum fileType;
                    // A tenth field is present only for folders; any value other than "D" stops
                    // the whole parse.
                    if (fields.Length > dirFilIdx)
                    {
                        if (fields[dirFilIdx] != "D")
                        {
                            break; // can't determine type
                        }
                        fileType = RemoteFileTypeEnum.Folder;
                    }
                    else
                    {
                        fileType = RemoteFileTypeEnum.File;
                    }

                    long fileLength;
                    if (fileType == RemoteFileTypeEnum.File)
                    {
                        if (!long.TryParse(fields[filSizIdx], out fileLength))
                        {
                            break;
                        }
                    }
                    else
                    {
                        // Folders must have an empty size field.
                        if (!string.IsNullOrEmpty(fields[filSizIdx]))
                        {
                            break;
                        }
                        fileLength = 0;
                    }

                    // <curDat>
                    // <curTim>
                    DateTime fileDateTime;
                    // The date (ddMMyyyy) and time (HHmmss) are joined, e.g. "31122020"+"235959".
                    // The value is read as local time.
                    if (!DateTime.TryParseExact(fields[curDatIdx] + fields[curTimIdx], "ddMMyyyyHHmmss", System.Globalization.CultureInfo.InvariantCulture, 
                            System.Globalization.DateTimeStyles.AssumeLocal, out fileDateTime))
                    {
                        break;
                    }
                    
                    // Ignore checksum, we check it earlier

                    list.Add(new RemoteFileInfo(device, fileType, Device.CombineFilePath(DriveName, FolderName, fields[filNamIdx], Device.FilePathStyle.Windows),
                        fileLength, fileDateTime));
                    
                    // The last entry has index total-1; any lines after it are ignored.
                    if (currentValue + 1 == totalValues)
                    {
                        break; // got enough entries, ignore the rest of the responses
                    }
                }

                // Is the list valid?
                if (list.Count == totalValues)
                {
                    return list; // well its about as good as it gets
                }
                
                // Invalid list
                list.Clear();
                return list; 
            }
            catch (System.Exception)
            {
                list.Clear();
                return list;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the drive name
        /// </summary>
        public string DriveName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets the folder name
        /// </summary>
        public string FolderName
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the list of validated responses
        /// </summary>
        private List<string> ResponseList
        {
            get;
            set;
        }

        #endregion
    }
}
