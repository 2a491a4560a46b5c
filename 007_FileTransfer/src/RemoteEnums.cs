using System.Linq;

using GarviRo.Diagnostics;

namespace FileTransfer
{
    /// <summary>
    /// Generic remote drive type
    /// </summary>
    public enum RemoteDriveTypeEnum
    {
        /// <summary>
        /// Fixed drive
        /// </summary>
        Fixed,

        /// <summary>
        /// Removable drive
        /// </summary>
        Removable,

        /// <summary>
        /// Unknown or unsupported
        /// </summary>
        Unknown = -1,
    }

    /// <summary>
    /// Generic remote file copy direction
    /// </summary>
    public enum RemoteFileCopyDirectionEnum
    {
        /// <summary>
        /// Copying from remote device
        /// </summary>
        Download,

        /// <summary>
        /// Copying to remote device
        /// </summary>
        Upload
    }

    /// <summary>
    /// Generic operation status enumeration
    /// </summary>
    public enum RemoteFileOperationStatusEnum
    {
        /// <summary>
        /// Not yet started
        /// </summary>
        Pending,

        /// <summary>
        /// Operation started
        /// </summary>
        Started,

        /// <summary>
        /// Succeeded
        /// </summary>
        Succeeded,

        /// <summary>
        /// Cancelled
        /// </summary>
        Cancelled,

        /// <summary>
        /// Failed
        /// </summary>
        Failed,

        /// <summary>
        /// Ended because the device refused or did not answer a step
        /// </summary>
        CompletedWithError
    }

    /// <summary>
    /// Generic remote file type
    /// </summary>
    public enum RemoteFileTypeEnum
    {
        /// <summary>
        /// Regular file
        /// </summary>
        File,

        /// <summary>
        /// Folder
        /// </summary>
        Folder
    }	
}
