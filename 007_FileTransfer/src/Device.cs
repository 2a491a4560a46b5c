/*
 * Describes a remote device reached over an AsyncConnection. Its operations come in pairs: a
 * ...Async method builds an AsyncRequest, and the matching method without the suffix reads the
 * result back out of that same request once it has been answered, so both must get the same
 * object. Connect and Disconnect wrap the connection and report any failure as false instead of
 * throwing. The static helpers split and join paths made of drive, folder and file, and accept
 * both '/' and '\' as separators on input.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;

namespace FileTransfer
{
    public abstract class Device
    {
        public abstract string ActualName { get; }

        public abstract AsyncRequest GetIdentificationAsync();
        public abstract bool GetIdentification(AsyncRequest request);

        public abstract AsyncRequest GetDriveListAsync();
        public abstract List<RemoteDriveInfo> GetDriveList(AsyncRequest request);

        public abstract AsyncRequest GetFileListAsync(String pathName);
        public abstract List<RemoteFileInfo> GetFileList(AsyncRequest request);

        public abstract AsyncRequest GetFileBlockAsync(String pathName, long startPosition);
        public abstract bool GetFileBlock(AsyncRequest request, out System.IO.Stream remoteStream, out long offset, out long length, out bool endOfFile);

        public abstract AsyncRequest DeleteFileAsync(String pathName);
        public abstract AsyncRequest OpenFileAsync(String pathName, Boolean createNew, out long preferredBlockLength);
        public abstract AsyncRequest CloseFileOnCancelAsync(String pathName, long offset);
        public abstract AsyncRequest WriteFileBlockAsync(String pathName, Byte[] data, long offset, long length, bool endOfFile);


        public Device(AsyncConnection connection)
        {
            this.Name = String.Empty;
            this.SerialNumber = String.Empty;
            this.Connection = connection;
        }

        public Device(String name, AsyncConnection connection)
        {
            this.Name = name;
            this.SerialNumber = String.Empty;
            this.Connection = connection;
        }

        public String Name { get; protected set; }
        public String SerialNumber { get; protected set; }

        public AsyncConnection Connection { get; private set; }

        /// <summary>
        /// Opens the connection only when it is not already open and returns the resulting state;
        /// an exception from Open is swallowed and reported as false.
        /// </summary>
        public virtual Boolean Connect()
        {
            try
            {
                if (!this.Connection.IsOpen)
                {
                    this.Connection.Open();
                }

                return this.Connection.IsOpen;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true when the connection ends up closed, which includes the case where it was
        /// never open.
        /// </summary>
        public virtual Boolean Disconnect()
        {
            try
            {
                if (this.Connection.IsOpen)
                {
                    this.Connection.Close();
                }

                return !this.Connection.IsOpen;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public virtual Boolean IsConnected
        {
            get { return this.Connection.IsOpen; }
        }

        public enum FilePathStyle
        {
            Unspecified,
            Windows,
            Unix
        }

        public static class LocalizableFilePathName
        {
            public const String InternalMemory = "@Internal Memory@";
            public const String LogFiles = "@Log Files@";
            public const String SDCard = "@SD Card@";
            public const String USBMemory = "@USB Memory@";
        }

        /// <summary>
        /// Everything before the first separator is the drive; the rest, with leading separators
        /// removed, is fileName and may still contain folders. Example: "1/dir/a.txt" gives drive
        /// "1" and "dir/a.txt", or "dir\a.txt" in Windows style. A path with no separator becomes
        /// the drive with an empty fileName. Only fileName is converted, and Unspecified leaves it
        /// as given.
        /// </summary>
        public static void SplitFilePath(String pathName, out String driveName, out String fileName, FilePathStyle pathStyle)
        {
            driveName = pathName.Split(new Char[] { '\\', '/' }).First();
            fileName = pathName.Substring(driveName.Length).TrimStart(new Char[] { '\\', '/' });

            switch (pathStyle)
            {
                case FilePathStyle.Windows: fileName = fileName.Replace('/', '\\'); break;
                case FilePathStyle.Unix: fileName = fileName.Replace('\\', '/'); break;
                default: break;
            }
        }

        /// <summary>
        /// Strips trailing separators, takes the last segment as fileName, then splits the
        /// remainder with the two-part overload. "1/dir/sub/a.txt" gives "1", "dir/sub" and
        /// "a.txt"; "1/a.txt" gives an empty folder; "a.txt" alone gives an empty drive and folder.
        /// </summary>
        public static void SplitFilePath(String pathName, out String driveName, out String folderName, out String fileName, FilePathStyle pathStyle)
        {
            String path = pathName.TrimEnd(new Char[] { '\\', '/' });

            fileName = path.Split(new Char[] { '\\', '/' }).Last();
            path = path.Remove(path.Length - fileName.Length).TrimEnd(new Char[] { '\\', '/' });

            Device.SplitFilePath(path, out driveName, out folderName, pathStyle);
        }

        /// <summary>
        /// Every style except Unix uses a backslash, and only folderName has the other separator
        /// rewritten. Empty parts are skipped together with their separator, so ("1", "a/b", "x",
        /// Windows) gives "1\a\b\x" and ("1", "", "x", Unix) gives "1/x".
        /// </summary>
        public static String CombineFilePath(String driveName, String folderName, String fileName, FilePathStyle pathStyle)
        {
            StringBuilder builder;
            String separators = "/\\";
            char styleSeparator = (pathStyle == Device.FilePathStyle.Unix) ? '/' : '\\';

            builder = new StringBuilder();
            builder.Append(driveName);

            if (!String.IsNullOrEmpty(folderName))
            {
                builder.Append(styleSeparator);

                foreach (char seperator in separators.Where(s => s != styleSeparator))
                {
                    if (folderName.Contains(seperator))
                    {
                        folderName = folderName.Replace(seperator, styleSeparator);
                    }
                }

                builder.Append(folderName);
            }

            if (!String.IsNullOrEmpty(fileName))
            {
                builder.Append(styleSeparator);
                builder.Append(fileName);
            }

            return builder.ToString();
        }

        public virtual String GetLocalizableFilePathName(String pathName)
        {
            return pathName;
        }
    }
}
