/*
 * Holds a remote drive's device, type and name, all set by the constructor and fixed afterwards by
 * the private setters.
 */
using System;

namespace FileTransfer
{
    public class RemoteDriveInfo
    {
        public RemoteDriveInfo(Device location, RemoteDriveTypeEnum driveType, String driveName)
        {
            this.Location = location;
            this.DriveType = driveType;
            this.DriveName = driveName;
        }

        public Device Location { get; private set; }
        public RemoteDriveTypeEnum DriveType { get; private set; }
        public String DriveName { get; private set; }
    }
}
