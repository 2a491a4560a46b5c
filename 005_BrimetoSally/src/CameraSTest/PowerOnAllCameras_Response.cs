/*
 * Carries the reply to PowerOnAllCameras as one TBool that is described as true on success.
 * Serialization delegates to the TBool, and parsing replaces it through Globals.UnPack. Its Id of
 * 16, its function name, its interface value of 39 and its timeout of 4 pair it with
 * PowerOnAllCameras_Request.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;
namespace Brimeto.Sally.CameraSTest
{
    [Description("PowerOn and send settings to all cameras (You need to do this after the 10Mhz clock is " +
        "started on EDM)")]
    [Response]
    public class PowerOnAllCameras_Response : DeviceResponse<PowerOnAllCameras_Response>
    {
        /// <summary>
        /// Equals the request's Id of 16.
        /// </summary>
        public new const byte Id = 16;

        private TBool success;

        public PowerOnAllCameras_Response()
        {
            // Starts as a default-constructed TBool, so the field is set before any parse.
            this.success = new TBool();
        }
        public PowerOnAllCameras_Response(TBool success)
        {
            this.success = success;
        }
        [Description("Returns true if succesful")]
        public TBool Success
        {
            get
            {
                return success;
            }
            set
            {
                this.success = value;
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
                return "PowerOnAllCameras";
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
                // Returns 4 to match the request's timeout.
                return (TU16)4;
            }
        }
        
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                this.success.ToBinaryStream(writer);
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
                // Replaces success with the value read. A failure sets Parsed to Failed and
                // rethrows.
                Globals.UnPack(reader, out this.success);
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
