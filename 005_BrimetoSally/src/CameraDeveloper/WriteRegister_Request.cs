/*
 * Request to function 1 on interface 51 carrying a camera id and a register pair. It is encoded as
 * the CameraId enum followed by the DataRegisterPair, and ParseBinaryStream reads them back in
 * that same order. Its reply, WriteRegister_Response, has the same function id, name, interface id
 * and timeout but no body.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;
using Brimeto.Sally.CameraS;


namespace Brimeto.Sally.CameraDeveloper
{
	[Request]
	public class WriteRegister_Request: DeviceRequest<WriteRegister_Request>
    {
        /// <summary>
        /// The Id of the request
        /// </summary>
        public const byte Id = 1;

        private CameraId cameraId;

        private DataRegisterPair dataRegisterPair;

        public WriteRegister_Request()
        {
            // A default-built request names IllegalCameraId until CameraId is assigned.
            cameraId = CameraId.IllegalCameraId;
            dataRegisterPair = new DataRegisterPair();
        }

        public WriteRegister_Request(CameraId cameraId, DataRegisterPair dataRegisterPair)
        {
            this.cameraId = cameraId;
            this.dataRegisterPair = dataRegisterPair;
        }

        [Description("")]
        public CameraId CameraId
        {
            get { return cameraId; }
            set { cameraId = value; }
        }

        [Description("")]
        public DataRegisterPair DataRegisterPair
        {
            get { return dataRegisterPair; }
            set { dataRegisterPair = value; }
        }

        [DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
            // Same value as the Id constant; ReadRegister on this interface uses 2.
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
			try
			{
				// The enum is written before the pair, and ParseBinaryStream depends on that
				// order.
				TrblSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
				dataRegisterPair.ToBinaryStream(writer);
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
				// Reads mirror the write order: camera first, then the pair. Count does not bound
				// either read.
				cameraId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				Globals.UnPack(reader, out dataRegisterPair);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// A failure in the pair read leaves the newly read cameraId in place, marks the
				// request Error and rethrows.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		
    }
}
