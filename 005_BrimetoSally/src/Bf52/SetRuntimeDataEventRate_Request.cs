/*
 * Request message carrying one 16-bit period to function 1 on interface 33. ToBinaryStream writes
 * that period and ParseBinaryStream reads it back, so the two must stay in the same order for a
 * request to survive a round trip. Its reply, SetRuntimeDataEventRate_Response, reports the same
 * function id, name, interface id and timeout.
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
    [Request]
	[Description("Starts the RuntimeDataEvent output at the specified interval (ms). 0 = off.")]
	public class SetRuntimeDataEventRate_Request: DeviceRequest<SetRuntimeDataEventRate_Request>
    {
        /// <summary>
        /// The Id of the request
        /// </summary>
        public const byte Id = 1;

        /// <summary>
        /// The period of the data event (ms)
        /// </summary>
        private TU16 period;

        public SetRuntimeDataEventRate_Request()
        {
            // A default-built request carries whatever value a parameterless TU16 holds.
            period = new TU16();
        }

        public SetRuntimeDataEventRate_Request(TU16 period)
        {
            this.period = period;
        }

        [Description("The period of the data event (ms).")]
        public TU16 Period
        {
            get { return period; }
            set { period = value; }
        }

        [DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
            // Same value as the Id constant above; the two are kept as separate literals.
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
			try
			{
				// The period is the whole payload, so the encoded body is only the bytes TU16
				// writes for it.
				period.ToBinaryStream(writer);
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
				// Count is not consulted; exactly one TU16 is unpacked from the reader.
				Globals.UnPack(reader, out period);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// Parsed is set to Error before the rethrow, so a caller sees both the flag and
				// the exception.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		
    }
}
