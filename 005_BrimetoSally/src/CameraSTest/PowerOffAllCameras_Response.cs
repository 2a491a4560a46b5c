/*
 * Carries the reply to PowerOffAllCameras as a single TBool that is described as true on success.
 * ToBinaryStream lets the TBool write itself, and ParseBinaryStream replaces it through
 * Globals.UnPack, so the payload layout is that of TBool alone. Its Id of 17, its function name
 * and its timeout of 4 match the request.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;
namespace Brimeto.Sally.CameraSTest
{
    [Description("Power off all cameras.")]
    [Response]
    public class PowerOffAllCameras_Response : DeviceResponse<PowerOffAllCameras_Response>
    {
        /// <summary>
        /// Equals the request's Id of 17.
        /// </summary>
        public new const byte Id = 17;

        private TBool success;

        public PowerOffAllCameras_Response()
        {
            // Starts from a default-constructed TBool until a value is set or parsed.
            this.success = new TBool();
        }
        public PowerOffAllCameras_Response(TBool success)
        {
            this.success = success;
        }
        [Description("Returns true if successful")]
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
                return "PowerOffAllCameras";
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
                // Returns 4 to match PowerOffAllCameras_Request, unlike the zero used by most
                // calls here.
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
                // Overwrites success through the out argument. Parsed is Success only if this read
                // returns, and Failed if it throws.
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
