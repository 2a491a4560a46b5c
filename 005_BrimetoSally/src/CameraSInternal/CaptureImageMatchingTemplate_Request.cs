/*
 * Defines request message 1 of interface 53, which asks for an image matching template to be
 * captured inside a frame given by two spherical angles, for a chosen camera. The payload is the
 * upper-left corner, then the lower-right corner, then the camera id. ParseBinaryStream consumes
 * them in that same order. The same Id and Func_Name appear on
 * CaptureImageMatchingTemplate_Response. The description of GetImageMatchingTemplateAngles_Request
 * names this capture as its prerequisite.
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
    public class CaptureImageMatchingTemplate_Request : Devices.DeviceRequest<CaptureImageMatchingTemplate_Request>
    {
        
        /// Func Id as per specification in Service_Client_spec.xml
        public const byte Id = 1;
        
        /// <summary>
        /// The default constructor gives both corners new SphericalAngle instances, so a fresh
        /// request can be serialized without null checks.
        /// </summary>
        private InstrumentManager.SphericalAngle upperLeftCorner;
        
        private InstrumentManager.SphericalAngle lowerRightCorner;
        
        private CameraS.CameraId cameraId;
        
        public CaptureImageMatchingTemplate_Request()
        {
            this.upperLeftCorner = new Sally.InstrumentManager.SphericalAngle();
            this.lowerRightCorner = new Sally.InstrumentManager.SphericalAngle();
            // IllegalCameraId stays in place until a real camera is chosen through the constructor
            // or the CameraId property.
            this.cameraId = Sally.CameraS.CameraId.IllegalCameraId;
        }
        
        /// <summary>
        /// The parameter order matches the wire order: upper-left corner, lower-right corner,
        /// camera id.
        /// </summary>
        public CaptureImageMatchingTemplate_Request(InstrumentManager.SphericalAngle upperLeftCorner, InstrumentManager.SphericalAngle lowerRightCorner, CameraS.CameraId cameraId)
        {
            this.upperLeftCorner = upperLeftCorner;
            this.lowerRightCorner = lowerRightCorner;
            this.cameraId = cameraId;
        }
        
        [Description("The upper left corner of the image matching template rectangular frame")]
        public InstrumentManager.SphericalAngle UpperLeftCorner
        {
            get
            {
                return this.upperLeftCorner;
            }
            set
            {
                this.upperLeftCorner = value;
            }
        }
        
        [Description("The lower right corner of the image matching template rectangular frame")]
        public InstrumentManager.SphericalAngle LowerRightCorner
        {
            get
            {
                return this.lowerRightCorner;
            }
            set
            {
                this.lowerRightCorner = value;
            }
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
                return Brimeto.Sally.CameraSInternal.CaptureImageMatchingTemplate_Request.Id;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "CaptureImageMatchingTemplate";
            }
        }
        
        [Browsable(false)]
        public override byte Func_InterfaceId
        {
            get
            {
                // Interface 53 is shared by every message in this namespace. Func_Id 1 identifies
                // this request within it.
                return 53;
            }
        }
        
        [Browsable(false)]
        public override Brimeto.Types.TU16 DefaultTimeOut
        {
            get
            {
                // Returns 10, the same value as its response.
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Corners go first, upper-left before lower-right. The camera id follows them.
                this.upperLeftCorner.ToBinaryStream(writer);
                this.lowerRightCorner.ToBinaryStream(writer);
                // The enum goes through the CalrivoSerializeRoot helper. The read side must use
                // its matching ReadEnum so both sides agree on the encoding.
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
                // Each UnPack consumes one SphericalAngle. The first belongs to the upper-left
                // corner because that corner was written first.
                Globals.UnPack<InstrumentManager.SphericalAngle>(reader, out this.upperLeftCorner);
                Globals.UnPack<InstrumentManager.SphericalAngle>(reader, out this.lowerRightCorner);
                this.cameraId = ((Brimeto.Sally.CameraS.CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader)));
                // Set only after both corners and the camera id have been read.
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // The status becomes Error and the exception is rethrown. Any corner already read
                // keeps its new value.
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
