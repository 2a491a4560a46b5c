/*
 * Empty reply to WriteRegister_Request. It echoes the request's function id, name, interface id
 * and timeout, writes no bytes and reads none.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Sally.CameraS;


namespace Brimeto.Sally.CameraDeveloper
{
	[Response]
	public class WriteRegister_Response: DeviceResponse<WriteRegister_Response>
    {
        /// <summary>
        /// The Id of the response
        /// </summary>
        public const byte Id = 1;

        public WriteRegister_Response()
        {
        }

        [DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
            get { return 1; }
		}

        [Browsable(false)]
		public override string Func_Name
		{
            get { return "WriteRegister"; }
		}

        [Browsable(false)]
		public override byte Func_InterfaceId
		{
            get { return 51; }
		}

        [Browsable(false)]
		public override TU16 DefaultTimeOut
		{
            get { return 3; }
		}

		/// <summary>
		/// Serializes an instance.
        /// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// There are no fields to write, so the writer is left untouched.
			try
			{
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Deserializes an instance.
        /// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// No bytes are consumed and count is ignored, so the response is always marked Ok.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
