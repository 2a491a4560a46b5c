/*
 * Defines request message 4 of interface 53, which asks for an image matching template to be
 * captured for a given camera. Unlike request 1, it sends only the camera id and no corner angles.
 * ToBinaryStream writes that id through CalrivoSerializeRoot.WriteEnum, and ParseBinaryStream
 * reads it back with ReadEnum before marking the message Parsed.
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
    [Description("Capture a template for image matching in user camera calibration.")]
    public class CaptureImageMatchingTemplate2_Request : Devices.DeviceRequest<CaptureImageMatchingTemplate2_Request>
    {
        
        /// Func Id as per specification in Service_Client_spec.xml
        public const byte Id = 4;
        
        private CameraS.CameraId cameraId;
        
        public CaptureImageMatchingTemplate2_Request()
        {
            // A request built without arguments carries IllegalCameraId until CameraId is set.
            this.cameraId = Sally.CameraS.CameraId.IllegalCameraId;
        }
        
        public CaptureImageMatchingTemplate2_Request(CameraS.CameraId cameraId)
        {
            this.cameraId = cameraId;
        }
        
        [Description("Camera Id to use")]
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
                // Id 4 distinguishes this request from the other requests on interface 53, which
                // use 1, 2 and 3.
                return Brimeto.Sally.CameraSInternal.CaptureImageMatchingTemplate2_Request.Id;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CaptureImageMatchingTemplate2";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                // Interface 53 is returned by every request, response and event in this namespace.
                // Func_Id and Func_Name tell them apart within it.
                return 53;
            }
        }
        
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // The value 10 is shared with the other capture and template-angle messages. The
                // region-of-interest messages return 0.
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The camera id is the entire payload of this request.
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
                // ReadEnum is the counterpart of the WriteEnum call above, so any change to the
                // enum encoding has to be made on both sides.
                this.cameraId = ((Brimeto.Sally.CameraS.CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
