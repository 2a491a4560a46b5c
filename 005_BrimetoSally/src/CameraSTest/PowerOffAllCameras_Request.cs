/*
 * Builds the request that powers off all cameras. It carries no payload, so both stream methods
 * are empty apart from Parsed bookkeeping. It shares Id 17, its function name and interface value
 * 39 with PowerOffAllCameras_Response.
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
    [Request]
    public class PowerOffAllCameras_Request : DeviceRequest<PowerOffAllCameras_Request>
    {
        /// <summary>
        /// Hides the base Id. Func_Id returns 17 for this call.
        /// </summary>
        public new const byte Id = 17;

        public PowerOffAllCameras_Request()
        {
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
                // Returns 4 here and in the PowerOnAllCameras messages, while the other calls in
                // this group return 0.
                return (TU16)4;
            }
        }
        
		/// <summary>
		/// Writes nothing, so the request body is empty.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		/// <summary>
		/// Marks Success without reading any bytes.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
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
