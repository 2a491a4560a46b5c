/*
 * Holds what is known about one remote entry, including the Device it lives on; operations such as
 * RemoteFileDelete go through that Device.
 */
using System;

namespace FileTransfer
{
    public class RemoteFileInfo
    {
        public RemoteFileInfo(Device location, RemoteFileTypeEnum fileType, String fileName, Int64 fileSize, System.DateTime fileDateTime)
        {
            this.Location = location;
            this.FileType = fileType;
            this.FileName = fileName;
            this.FileSize = fileSize;
            this.FileDateTime = fileDateTime;
        }

        /// <summary>
        /// Used for an entry known only by name. FileSize starts at -1 and is the only property
        /// that can be set later, and the time is the moment this object is created.
        /// </summary>
        public RemoteFileInfo(Device location, String fileName)
        {
            this.Location = location;
            this.FileType = RemoteFileTypeEnum.File;
            this.FileName = fileName;
            this.FileSize = -1;
            this.FileDateTime = DateTime.Now;
        }

        public Device Location { get; private set; }
        public RemoteFileTypeEnum FileType { get; private set; }
        public string FileName { get; private set; }
        public long FileSize { get; set; }
        public DateTime FileDateTime { get; private set; }
    }
}
