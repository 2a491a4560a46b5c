/*
 * Defines request message 3 of interface 53, which asks for the size of the region of interest for
 * the camera being calibrated. The reply is GetRegionOfInterestSizeInternal_Response, which has
 * the same Id and Func_Name. The only payload is the camera id, written with WriteEnum and read
 * with ReadEnum before the message is marked Parsed.
 */
namespace Brimeto.Sally.CameraSInternal
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Devices = Brimeto.Types.Devices;
    using Globals = Brimeto.Types.Globals;

    [Request()]
    public class GetRegionOfInterestSizeInternal_Request : Devices.DeviceRequest<GetRegionOfInterestSizeInternal_Request>
    {
        
        /// Func Id as per specification in Service_Client_spec.xml
        public const byte Id = 3;
        
        private CameraS.CameraId cameraId;
        
        public GetRegionOfInterestSizeInternal_Request()
        {
            // Holds IllegalCameraId until the caller names the camera to calibrate.
            this.cameraId = Sally.CameraS.CameraId.IllegalCameraId;
        }
        
        public GetRegionOfInterestSizeInternal_Request(CameraS.CameraId cameraId)
        {
            this.cameraId = cameraId;
        }
        
        [Description("The requested camera that is going to be calibrated.")]
        public CameraS.CameraId CameraId
        {
            get
            {
                return this.cameraId;
            }
            set
            {
                this.cameraId = value;
            }
        }
        
        /// Defines whether this DeviceRequest is internal or not
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        
        [Browsable(false)]
        public override byte Func_Id
        {
            get
            {
                return Brimeto.Sally.CameraSInternal.GetRegionOfInterestSizeInternal_Request.Id;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetRegionOfInterestSizeInternal";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                return 53;
            }
        }
        
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Returns 0, unlike the capture and template-angle messages, which use 10. Its
                // response also returns 0.
                return ((Brimeto.Types.TU16)(0));
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The camera id is the whole payload of this request.
                Devices.CalrivoSerializeRoot.WriteEnum<CameraS.CameraId>(this.cameraId, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum mirrors the WriteEnum call in ToBinaryStream, so the two sides must
                // change together.
                this.cameraId = ((Brimeto.Sally.CameraS.CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Records the failure and rethrows, so the caller still sees the exception.
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
