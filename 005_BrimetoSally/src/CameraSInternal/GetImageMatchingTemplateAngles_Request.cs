/*
 * Defines request message 2 of interface 53, which starts template matching for a camera with a
 * given number of samples. Its description states that a template must already have been captured
 * and that results arrive in the corresponding complete event,
 * GetImageMatchingTemplateAnglesComplete_Event. The payload is the sample count as a TU32 followed
 * by the camera id enum, and ParseBinaryStream reads them in that order.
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
    [Description("Starts template matching with specified parameters, requires that CaptureImageMatchingTempalte has been called before, results are sent with corresponding complete event")]
    public class GetImageMatchingTemplateAngles_Request : Devices.DeviceRequest<GetImageMatchingTemplateAngles_Request>
    {
        
        /// Func Id as per specification in Service_Client_spec.xml
        public const byte Id = 2;
        
        /// <summary>
        /// The sample count is a TU32. A request built without arguments holds a new default TU32
        /// until NoSamples is set.
        /// </summary>
        private TU32 noSamples;
        
        private CameraS.CameraId cameraId;
        
        public GetImageMatchingTemplateAngles_Request()
        {
            this.noSamples = new TU32();
            // IllegalCameraId marks a camera that has not been chosen yet.
            this.cameraId = Sally.CameraS.CameraId.IllegalCameraId;
        }
        
        public GetImageMatchingTemplateAngles_Request(TU32 noSamples, CameraS.CameraId cameraId)
        {
            this.noSamples = noSamples;
            this.cameraId = cameraId;
        }
        
        [Description("Number of samples")]
        public TU32 NoSamples
        {
            get
            {
                return this.noSamples;
            }
            set
            {
                this.noSamples = value;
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
                return Brimeto.Sally.CameraSInternal.GetImageMatchingTemplateAngles_Request.Id;
            }
        }
        
        [Browsable(false)]
        public override string Func_Name
        {
            get
            {
                return "GetImageMatchingTemplateAngles";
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
                // Returns 10, like the capture requests. The region-of-interest messages use 0.
                return ((Brimeto.Types.TU16)(10));
            }
        }
        
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The TU32 goes first and the enum second. The read side depends on this order to
                // split the bytes into the two fields.
                this.noSamples.ToBinaryStream(writer);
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
                // Reads the sample count first, then the camera id, mirroring ToBinaryStream.
                Globals.UnPack<TU32>(reader, out this.noSamples);
                this.cameraId = ((Brimeto.Sally.CameraS.CameraId)(Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<Brimeto.Sally.CameraS.CameraId>(reader)));
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks Error and rethrows. If the enum read fails, noSamples already holds its
                // parsed value.
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
