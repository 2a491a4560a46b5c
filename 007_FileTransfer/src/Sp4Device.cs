/*
 * Implements Device for a family of receivers driven by text commands starting with $PASHS. Drive
 * names are the single digits in MemoryType. Paths are split into drive, folder and file and put
 * into Sp4...Request objects, and each result method casts the request back to its concrete type.
 * Identification stores the reported product name in Name, and that name later decides which drive
 * the status query asks about and whether the SD card is listed. CheckResponse and GetCheckSum
 * validate $PASHR replies that carry an XOR checksum.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

using GarviRo.Diagnostics;

namespace FileTransfer
{
    public class Sp4Device : Device
    {
        public static class MemoryType
        {
            public const string Internal_User_Data = "0";
            public const string SD_Card = "1";
            public const string USB_Memory = "2";
            public const string Internal_Log_File = "3";
        }

        public Sp4Device(AsyncConnection connection) : base("SP4", connection)
        {
        }

        /// <summary>
        /// Maps the identified model code to a display form; codes not listed, including the
        /// initial "SP4", come back unchanged.
        /// </summary>
        public override string ActualName
        {
            get
            {
                switch (this.Name)
                {
                    case Sp4Device.SP80_DeviceName: return Sp4Device.SP80_DeviceName;
                    case Sp4Device.SP60_DeviceName: return Sp4Device.SP60_DeviceName;
                    case Sp4Device.MB1_DeviceName: return "MB-One";
                    case Sp4Device.MB2_DeviceName: return "MB-Two";
                    case Sp4Device.SMAX_DeviceName: return "S-Max GEO";
                    case Sp4Device.SP90M_DeviceName: return "SP90m";
                    case Sp4Device.R4S_DeviceName: return "R4s";
                    case Sp4Device.MPS865_DeviceName: return Sp4Device.MPS865_DeviceName;
                    case Sp4Device.FAZA2_DeviceName: return Sp4Device.FAZA2_DeviceName;
                    case Sp4Device.SPS785_DeviceName: return Sp4Device.SPS785_DeviceName;
                    default: return this.Name;
                }
            }
        }

        public override String GetLocalizableFilePathName(String pathName)
        {
            String driveName;
            String fileName;

            Device.SplitFilePath(pathName, out driveName, out fileName, FilePathStyle.Unspecified);

            switch (driveName)
            {
                case Sp4Device.MemoryType.Internal_User_Data: return Device.LocalizableFilePathName.InternalMemory + fileName;
                case Sp4Device.MemoryType.SD_Card: return Device.LocalizableFilePathName.SDCard + fileName;
                case Sp4Device.MemoryType.USB_Memory: return Device.LocalizableFilePathName.USBMemory + fileName;
                case Sp4Device.MemoryType.Internal_Log_File: return Device.LocalizableFilePathName.LogFiles + fileName;
            }

            return pathName;
        }


        public override AsyncRequest GetIdentificationAsync()
        {
            AsyncRequest request = new Sp4IdentificationRequest(this.Connection);

            return request;
        }

        /// <summary>
        /// Only a request of this type with a non-empty ProductName counts as identified. Success
        /// changes Name, which changes ActualName and the drive choices below, so identification
        /// has to run before the drive methods.
        /// </summary>
        public override bool GetIdentification(AsyncRequest request)
        {
            Sp4IdentificationRequest idRequest = request as Sp4IdentificationRequest;

            if ((idRequest != null) && !String.IsNullOrEmpty(idRequest.ProductName))
            {
                LogFile.Default.WriteLine("Device: Identified: Product: {0}: S/N: {1}", idRequest.ProductName, idRequest.SerialNumber);

                this.Name = idRequest.ProductName;
                this.SerialNumber = idRequest.SerialNumber;

                return true;
            }
            else
            {
                LogFile.Default.WriteLine("Device: Not Identified");

                return false;
            }
        }

        /// <summary>
        /// Listed models ask about the SD card and every other name asks about USB memory;
        /// GetDriveList reads the answer from the same request.
        /// </summary>
        public override AsyncRequest GetDriveListAsync()
        {
            String driveName;

            switch (this.Name)
            {
                case Sp4Device.SP80_DeviceName:
                case Sp4Device.MB1_DeviceName:
                case Sp4Device.SP60_DeviceName:
                case Sp4Device.MB2_DeviceName:
                case Sp4Device.SMAX_DeviceName:
                case Sp4Device.SP90M_DeviceName:
                case Sp4Device.R4S_DeviceName:
                case Sp4Device.MPS865_DeviceName:
                case Sp4Device.FAZA2_DeviceName:
                case Sp4Device.SPS785_DeviceName:
                    driveName = Sp4Device.MemoryType.SD_Card;
                    break;

                default:
                    driveName = Sp4Device.MemoryType.USB_Memory;
                    break;
            }

            AsyncRequest request = new Sp4FileStatusRequest(this.Connection, driveName);

            return request;
        }

        /// <summary>
        /// Internal user data and the log file drive are always listed, in that order. The SD card
        /// follows only when the status reply reports more than zero memory and the name is a
        /// listed model, so a USB reply never adds a drive.
        /// </summary>
        public override List<RemoteDriveInfo> GetDriveList(AsyncRequest request)
        {
            List<RemoteDriveInfo> driveList = new List<RemoteDriveInfo>();

            RemoteDriveInfo internalUserData = new RemoteDriveInfo(this, RemoteDriveTypeEnum.Fixed, Sp4Device.MemoryType.Internal_User_Data);
            RemoteDriveInfo internalLogFile = new RemoteDriveInfo(this, RemoteDriveTypeEnum.Fixed, Sp4Device.MemoryType.Internal_Log_File);
            RemoteDriveInfo sd = new RemoteDriveInfo(this, RemoteDriveTypeEnum.Removable, Sp4Device.MemoryType.SD_Card);

            driveList.Add(internalUserData);
            driveList.Add(internalLogFile);

            Sp4FileStatusRequest fileStatusRequest = request as Sp4FileStatusRequest;

            if (fileStatusRequest != null && fileStatusRequest.TotalMemory > 0)
            {
                // The listed models report the SD card, the drive the status request asked about
                // for them. An unlisted name adds nothing.
                switch (this.Name)
                {
                    case Sp4Device.SP80_DeviceName:
                    case Sp4Device.MB1_DeviceName:
                    case Sp4Device.SP60_DeviceName:
                    case Sp4Device.MB2_DeviceName:
                    case Sp4Device.SMAX_DeviceName:
                    case Sp4Device.SP90M_DeviceName:
                    case Sp4Device.R4S_DeviceName:
                    case Sp4Device.MPS865_DeviceName:
                    case Sp4Device.FAZA2_DeviceName:
                    case Sp4Device.SPS785_DeviceName:
                        driveList.Add(sd);
                        break;

                    default:
                        break;
                }
            }

            return driveList;
        }

        /// <summary>
        /// Splits with Unix separators; an empty folder part selects the drive-only request
        /// constructor.
        /// </summary>
        public override AsyncRequest GetFileListAsync(String pathName)
        {
            String driveName;
            String folderName;

            Device.SplitFilePath(pathName, out driveName, out folderName, FilePathStyle.Unix);

            AsyncRequest request;

            if (String.IsNullOrEmpty(folderName))
            {
                request = new Sp4FileListRequest(this.Connection, driveName);
            }
            else
            {
                request = new Sp4FileListRequest(this.Connection, driveName, folderName);
            }

            return request;
        }

        /// <summary>
        /// Any other request type yields an empty list rather than null.
        /// </summary>
        public override List<RemoteFileInfo> GetFileList(AsyncRequest request)
        {
            Sp4FileListRequest fileListRequest = request as Sp4FileListRequest;

            if (fileListRequest != null)
            {
                return fileListRequest.GetFileList(this);
            }
            else
            {
                return new List<RemoteFileInfo>();
            }
        }


        /// <summary>
        /// The device keeps one Sp4FileGetRequest and reinitializes it for each block, so each call
        /// discards the previous block's stream and flags. A block must be read with GetFileBlock
        /// before the next one is requested.
        /// </summary>
        public override AsyncRequest GetFileBlockAsync(String pathName, long startPosition)
        {
            String driveName;
            String fileName;

            Device.SplitFilePath(pathName, out driveName, out fileName, FilePathStyle.Unix);

            if (this._fileGetRequest == null)
            {
                this._fileGetRequest = new Sp4FileGetRequest(this.Connection, driveName, fileName, startPosition);
            }
            else
            {
                this._fileGetRequest.Initialize(driveName, fileName, startPosition);
            }

            return this._fileGetRequest;
        }

        /// <summary>
        /// Verifies the block held in ResponseStream. From FLAGS_POSITION it reads DataLength + 7
        /// bytes, which are the two length bytes, the remaining header bytes up to DATA_POSITION
        /// and the data. It sums them modulo 256 and compares the sum with the byte that follows.
        /// offset tells the caller that the length data bytes start at DATA_POSITION in
        /// remoteStream. An exception while reading is logged and returns false.
        /// </summary>
        public override bool GetFileBlock(AsyncRequest request, out System.IO.Stream remoteStream, out long offset, out long length, out bool endOfFile)
        {
            offset = 0;
            length = (request as Sp4FileGetRequest).DataLength;
            endOfFile = false;

            remoteStream = request.ResponseStream;

            try
            {
                Sp4FileGetRequest fileGetRequest = request as Sp4FileGetRequest;

                offset = Sp4FileGetRequest.DATA_POSITION;


                BinaryReader binaryReader = new BinaryReader(fileGetRequest.ResponseStream);

                fileGetRequest.ResponseStream.Seek(Sp4FileGetRequest.FLAGS_POSITION, SeekOrigin.Begin);

                byte[] data = binaryReader.ReadBytes(fileGetRequest.DataLength + 7);

                // Byte addition wraps, so this is the sum modulo 256: bytes 200 and 100 give 44.
                byte checksum = data.Aggregate((acheckSum, next) => acheckSum += next);

                byte actualChecksum = binaryReader.ReadByte();

                if (checksum != actualChecksum)
                {
                    LogFile.Default.WriteLine("Device: Get file block: Bad checksum: {0:X2}: Expected checksum: {1:X2}", checksum, actualChecksum);

                    return false;
                }

                if (!endOfFile)
                {
                    // A block shorter than the requested DownloadSize ends the file: 32768 bytes
                    // means more may follow, and 1000 means this was the last block.
                    endOfFile = (length < fileGetRequest.DownloadSize);
                }

                return true;
            }
            catch (Exception e)
            {
                LogFile.Default.WriteLine("Device: Get file block: Failed: {0}", e.Message);

                return false;
            }
        }


        /// <summary>
        /// The three-part split puts the folder in its own command field; "1/a.txt" gives an empty
        /// folder and so uses the three-argument constructor.
        /// </summary>
        public override AsyncRequest DeleteFileAsync(String pathName)
        {
            String driveName;
            String folderName;
            String fileName;

            Device.SplitFilePath(pathName, out driveName, out folderName, out fileName, FilePathStyle.Unix);

            AsyncRequest request;

            if (String.IsNullOrEmpty(folderName))
            {
                request = new Sp4FileDeleteRequest(this.Connection, driveName, fileName);
            }
            else
            {
                request = new Sp4FileDeleteRequest(this.Connection, driveName, folderName, fileName);
            }

            return request;
        }

        /// <summary>
        /// The preferred block length is returned alongside the request, and createNew is passed
        /// through to it.
        /// </summary>
        public override AsyncRequest OpenFileAsync(String pathName, Boolean createNew, out long preferredBlockLength)
        {
            String driveName;
            String fileName;

            Device.SplitFilePath(pathName, out driveName, out fileName, FilePathStyle.Unix);

            preferredBlockLength = Sp4FileWriteRequest.PREFERRED_BLOCK_LENGTH;

            AsyncRequest request = new Sp4FileWriteRequest(this.Connection, driveName, fileName, createNew);

            return request;
        }

        /// <summary>
        /// Closes with a final write of length 0 at the given offset, flagged as end of file; the
        /// 1024-byte buffer is all zeros and carries no data.
        /// </summary>
        public override AsyncRequest CloseFileOnCancelAsync(String pathName, long offset)
        {
            String driveName;
            String fileName;

            Device.SplitFilePath(pathName, out driveName, out fileName, FilePathStyle.Unix);

            Byte[] noDataToSend = new Byte[1024];

            AsyncRequest request = new Sp4FileWriteRequest(this.Connection, driveName, fileName, noDataToSend, offset, 0, true);

            return request;
        }

        public override AsyncRequest WriteFileBlockAsync(String pathName, Byte[] data, long offset, long length, bool endOfFile)
        {
            String driveName;
            String fileName;

            Device.SplitFilePath(pathName, out driveName, out fileName, FilePathStyle.Unix);

            AsyncRequest request = new Sp4FileWriteRequest(this.Connection, driveName, fileName, data, offset, length, endOfFile);

            return request;
        }

        public static String CheckResponse(String source)
        {
            return CheckResponse(source, "$PASHR", "*");
        }

        /// <summary>
        /// Finds begin, then tries each later end marker in turn. The text from begin up to a
        /// marker is accepted when the two characters after the marker match, ignoring case, the
        /// hex XOR of that text without its first character; for "$PASHR,ACK*hh" the XOR covers
        /// "PASHR,ACK". A mismatch moves on to the next marker. Running out of markers or
        /// characters returns null, as does an empty source.
        /// </summary>
        public static String CheckResponse(String source, String begin, String end)
        {
            if (source.Length == 0)
            {
                return null;
            }

            int begidx = source.IndexOf(begin);
            if (begidx == -1)
            {
                return null;
            }

            int idx = begidx + begin.Length;

            for (; ; )
            {
                int endidx = source.IndexOf(end, idx);

                if (endidx == -1)
                {
                    return null;
                }

                String response = source.Substring(begidx, endidx - begidx);
                if ((endidx + end.Length + 2) > source.Length)
                {
                    return null;
                }

                String checkSum = source.Substring(endidx + end.Length, 2);

                String localSum = Sp4Device.GetCheckSum(response.Substring(1)).ToString("X2");
                if (String.Compare(localSum, checkSum, true) == 0)
                {
                    return response;
                }

                idx = endidx + end.Length;
            }
        }

        /// <summary>
        /// XOR of the low byte of each character, so the order of the characters does not matter;
        /// an empty string gives 0.
        /// </summary>
        protected static byte GetCheckSum(String source)
        {
            byte sum = 0;

            foreach (char c in source)
            {
                sum ^= (byte)c;
            }

            return sum;
        }

        public const String SP80_DeviceName = "SP80";
        public const String MB1_DeviceName = "MB1";
        public const String SP60_DeviceName = "SP60";
        public const String MB2_DeviceName = "MB2";
        public const String SMAX_DeviceName = "SMAX";
        public const String SP90M_DeviceName = "SP90M";
        public const String R4S_DeviceName = "R4S";
        public const String MPS865_DeviceName = "MPS865";
        public const String FAZA2_DeviceName = "FAZA2";
        public const String SPS785_DeviceName = "SPS785";

        /// <summary>
        /// Reused by GetFileBlockAsync; null until the first block is requested.
        /// </summary>
        private Sp4FileGetRequest _fileGetRequest = null;
    }
}
