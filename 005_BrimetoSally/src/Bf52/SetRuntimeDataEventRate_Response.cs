/*
 * Reply to SetRuntimeDataEventRate_Request that has no fields. It reports the same function id,
 * name, interface id and timeout as the request. It writes no bytes when serialized and reads none
 * when parsed.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.Bf52
{
    /// <summary>
    /// Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.
    /// </summary>
    [Response]
	[Description("Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.")]
	public class SetRuntimeDataEventRate_Response: DeviceResponse<SetRuntimeDataEventRate_Response>
    {
        /// <summary>
        /// The Id of the response
        /// </summary>
        public const byte Id = 1;

        public SetRuntimeDataEventRate_Response()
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
            get { return "SetRuntimeDataEventRate"; }
		}

        [Browsable(false)]
		public override byte Func_InterfaceId
		{
            get { return 33; }
		}

        [Browsable(false)]
		public override TU16 DefaultTimeOut
		{
            get { return 0; }
		}

		/// <summary>
		/// Serializes an instance.
        /// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// With no fields to encode, the writer is left untouched.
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
				// Nothing is read and count is ignored, so parsing leaves the reader where it was
				// and marks the response Ok.
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Only an assignment sits in the try block, so this branch is not reached in
				// practice.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
