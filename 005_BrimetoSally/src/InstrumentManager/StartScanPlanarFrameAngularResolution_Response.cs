/*
 * Carries the reply to function 58, whose whole payload in both directions is one TStringA holding
 * the scan header file name. ToBinaryStream writes that string, and ParseBinaryStream reads it
 * back. Parsing then sets the inherited Parsed status to success, or to failure before the
 * exception is rethrown. The default constructor starts from new TStringA(), and the second
 * constructor keeps the string it is given. DefaultTimeOut is 5, the same as the request.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.InstrumentManager
{
    /// <summary>
    /// Response: Starts a scan with a polygonal frame in spherical coordinates that will have strate edges in the cartesian coordinate system. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.
    /// Once the scan is done a ScanComplete event will be sent.
    /// </summary>
    [System.ComponentModel.Description("Starts a scan with a polygonal frame in spherical coordinates that will have strate edges in the cartesian coordinate system. ScanUpdate events, containing information about the scan files,  will be received throughout the scan.\nOnce the scan is done a ScanComplete event will be sent.")]
    [global::Brimeto.Types.ResponseAttribute()]
    public class StartScanPlanarFrameAngularResolution_Response : DeviceResponse<StartScanPlanarFrameAngularResolution_Response>
    {
        #region Constants
        /// <summary>
        /// Same value as Func_Id and as StartScanPlanarFrameAngularResolution_Request.Id.
        /// </summary>
        public const byte Id = 58;
        #endregion

        #region Fields
        /// <summary>
        /// This single field alone makes up the reply body on the wire.
        /// </summary>
        private TStringA scanHeaderFileName;
        #endregion
        #region Constructors
        #region Constructor
        public StartScanPlanarFrameAngularResolution_Response()
			:base()
        {
            // Gives a response built without arguments a value that serialization can write.
            this.scanHeaderFileName = new TStringA();
        }
        #endregion
        #region Constructor with Params
        public StartScanPlanarFrameAngularResolution_Response(TStringA scanHeaderFileName)
			:base()
        {
            // The argument is stored without validation.
            this.scanHeaderFileName = scanHeaderFileName;
        }
        #endregion
        #endregion
        #region Properties
        #region Property scanHeaderFileName
        [global::System.ComponentModel.DescriptionAttribute("The name of the ScanHeaderFile")]
        public TStringA ScanHeaderFileName
        {
            get
            {
                return scanHeaderFileName;
            }
            set
            {
                this.scanHeaderFileName = value;
            }
        }
        #endregion
        #endregion
        [System.ComponentModel.DefaultValueAttribute(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        #region Meta Information
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_Id
        {
            get
            {
                return 58;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override string Func_Name
        {
            get
            {
                return "StartScanPlanarFrameAngularResolution";
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 14;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Five, matching the request, unlike the payload-free replies, which return 0.
                return 5;
            }
        }
        #endregion
        #region Parse Methods
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write side of the single field; it must mirror the UnPack call below.
                this.scanHeaderFileName.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                // this is where you want to put a break point
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // count is not used, so any bytes after the string are left in the reader.
                Globals.UnPack(reader, out this.scanHeaderFileName);
                base.Parsed = ParsedStatus.ParsedSuccess;
            }
            catch (Exception)
            {
                // Failed is recorded, and then the original exception continues to the caller.
                base.Parsed = ParsedStatus.Failed;
                // this is where you want to put a break point
                throw;
            }
        }
        #endregion
    }
}
