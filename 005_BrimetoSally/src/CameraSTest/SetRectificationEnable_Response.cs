/*
 * Defines the reply to SetRectificationEnable, which carries no payload: ToBinaryStream writes
 * nothing, and ParseBinaryStream reads nothing before reporting Success. It pairs with
 * SetRectificationEnable_Request through the shared Id 11, its function name and interface value
 * 39.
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
    [Response]
    public class SetRectificationEnable_Response : DeviceResponse<SetRectificationEnable_Response>
    {
        /// <summary>
        /// Equals the request's Id of 11.
        /// </summary>
        public new const byte Id = 11;

        public SetRectificationEnable_Response()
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
        
		/// <summary>
		/// Writes no bytes, so the reply body is empty.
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
		/// Marks Success without reading from the stream, whatever it contains.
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
