/*
 * Builds the request that powers on all cameras and sends their settings, and its single payload
 * field is a DevicePowerState. The state is written and read as an enum through
 * CalrivoSerializeRoot, so the payload layout is that enum's encoding alone. It shares Id 16, its
 * function name, its interface value of 39 and its timeout of 4 with PowerOnAllCameras_Response.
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
    [Request]
    public class PowerOnAllCameras_Request : DeviceRequest<PowerOnAllCameras_Request>
    {
        /// <summary>
        /// Hides the base Id. Func_Id returns 16.
        /// </summary>
        public new const byte Id = 16;

        /// <summary>
        /// Uses the fully qualified DevicePowerState type from Brimeto.Core.XnpInternal, because
        /// that namespace is not imported by this file's using directives.
        /// </summary>
        private Brimeto.Core.XnpInternal.DevicePowerState powerState;

        public PowerOnAllCameras_Request()
        {
            // Defaults to Off, and that value is what gets written if PowerState is never set.
            this.powerState = Brimeto.Core.XnpInternal.DevicePowerState.Off;
        }
        public PowerOnAllCameras_Request(Brimeto.Core.XnpInternal.DevicePowerState powerState)
        {
            this.powerState = powerState;
        }
        [Description("Power state to go to, Service Or Run")]
        public Brimeto.Core.XnpInternal.DevicePowerState PowerState
        {
            get
            {
                return powerState;
            }
            set
            {
                this.powerState = value;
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
                // Returns 4, as PowerOffAllCameras does, where most calls here return 0.
                return (TU16)4;
            }
        }
        
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
                // The power state is the only value written, so the body is just this enum's
                // encoding.
                CalrivoSerializeRoot.WriteEnum<Brimeto.Core.XnpInternal.DevicePowerState>(powerState, writer);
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
				// Reads the enum back with the same helper family used for writing. Parsed becomes
				// Success only after this read returns.
				var tmp_powerState = CalrivoSerializeRoot.ReadEnum<Brimeto.Core.XnpInternal.DevicePowerState>(reader);
                this.powerState = (Brimeto.Core.XnpInternal.DevicePowerState)tmp_powerState;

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
