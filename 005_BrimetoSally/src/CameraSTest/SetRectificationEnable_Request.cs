/*
 * Builds the request that turns rectification on or off for one camera, and its payload is a
 * CameraId followed by a TBool. ToBinaryStream writes the id as an enum through
 * CalrivoSerializeRoot and then lets the TBool write itself. ParseBinaryStream reads them in that
 * same order, so the two fields must keep their relative position on both sides. It shares Id 11,
 * its function name and interface value 39 with SetRectificationEnable_Response.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;
namespace Brimeto.Sally.CameraSTest
{
    [Description("Enable or disable rectification")]
    [Request]
    public class SetRectificationEnable_Request : DeviceRequest<SetRectificationEnable_Request>
    {
        /// <summary>
        /// Hides the base Id. Func_Id returns 11 for this call.
        /// </summary>
        public new const byte Id = 11;

        private CameraId cameraId;
        private TBool enable;

        public SetRectificationEnable_Request()
        {
            // Starts with IllegalCameraId and a default TBool until the caller fills both fields.
            this.cameraId = CameraId.IllegalCameraId;
            this.enable = new TBool();
        }
        /// <summary>
        /// Takes its arguments in wire order, camera first and flag second.
        /// </summary>
        public SetRectificationEnable_Request(CameraId cameraId , TBool enable)
        {
            this.cameraId = cameraId;
            this.enable = enable;
        }
        [Description("Camera to apply setting to")]
        public CameraId CameraId
        {
            get
            {
                return cameraId;
            }
            set
            {
                this.cameraId = value;
            }
        }
        [Description("Enable or disable line stretch")]
        public TBool Enable
        {
            get
            {
                return enable;
            }
            set
            {
                this.enable = value;
            }
        }
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        [Browsable(false)]
        public override Byte Func_Id
        {
            get 
            {
                return Id;
            }
        }
        [Browsable(false)]
        public override String Func_Name
        {
            get 
            {
                return "SetRectificationEnable";
            }
        }
        [Browsable(false)]
        public override Byte Func_InterfaceId
        {
            get
            {
                return 39;
            }
        }
        [Browsable(false)]
        public override TU16 DefaultTimeOut
        {
            get 
            {
                return (TU16)0;
            }
        }
        
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // The camera id goes first. Writing the flag before it would make the parser read
                // the flag's bytes as the id.
                CalrivoSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
                this.enable.ToBinaryStream(writer);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Reads the camera id first to mirror ToBinaryStream, then reads the flag below.
				var tmp_cameraId = CalrivoSerializeRoot.ReadEnum<CameraId>(reader);
                this.cameraId = (CameraId)tmp_cameraId;

                // Replaces enable through the out argument. If this read throws, cameraId has
                // already been updated and Parsed becomes Failed.
                Globals.UnPack(reader, out this.enable);
                Parsed = ParsedStatus.Success;
			}
			catch (Exception ex)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}

    }
}
