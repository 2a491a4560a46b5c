using System;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraS
{
	/// <summary>Command used to get an image frame from the device.</summary>
	[ClientEvent]
	[Obsolete]
	public class IssueVideoFrame_Event : DeviceEventFromClient<IssueVideoFrame_Event>
	{
		#region Constructors
		/// <summary>
		/// Defaults: IllegalCameraId stays until a caller sets a camera, and frames are requested
		/// as Interframe unless changed.
		/// </summary>
		public IssueVideoFrame_Event()
		{
			quality = new TU8();
			compressionType = FrameCompressionType.Interframe;
			cameraId = CameraId.IllegalCameraId;
		}
		public IssueVideoFrame_Event(
			TU8 quality,
			FrameCompressionType compressionType,
			CameraId cameraId)
		{
			this.quality = quality;
			this.compressionType = compressionType;
			this.cameraId = cameraId;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The 0-100 range in the description is checked by neither the setter nor the parser.
		/// </summary>
		[Description("Encoder quality parameter 0-100 where 0 is worst and 100 is best.\nValid values: 0 - 100")]
		public TU8 Quality
		{
			get { return quality; }
			set { quality = value; }
		}

		[Description("Encode frame as interframe or intraframe.")]
		public FrameCompressionType CompressionType
		{
			get { return compressionType; }
			set { compressionType = value; }
		}

		/// <summary>
		/// Camera identifier on CCC. Video can only be started with one camera at the time,
		/// i.e. the camera id both is invalid.
		/// </summary>
		[Description("Camera identifier on CCC. Video can only be started with one camera at the time, i.e. the camera id both is invalid.")]
		public CameraId CameraId
		{
			get { return cameraId; }
			set { cameraId = value; }
		}

		[Browsable(false)]
		public override byte Func_Id
		{
			get { return Id; }
		}

		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		[Browsable(false)]
		public override string Func_Name
		{
			get { return "IssueVideoFrame"; }
		}

		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 27; }
		}
		#endregion

		#region Implementation of IDeviceEvent
		/// <summary>Get the command serialized as binary to the given binary writer.</summary>
		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// This order is the wire layout, and ParseBinaryStream reads quality, compression
				// type and camera id in the same order.
				quality.ToBinaryStream(writer);
				TrblSerializeRoot.WriteEnum<FrameCompressionType>(compressionType, writer);
				TrblSerializeRoot.WriteEnum<CameraId>(cameraId, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>Parse the binary representation of the command to this instance added count number of bytes.</summary>
		/// <param name="reader">Binary serialized command with app class header.</param>
		/// <param name="count">Number of bytes serialized..</param>
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack(reader, out quality);
				compressionType = (FrameCompressionType)TrblSerializeRoot.ReadEnum<FrameCompressionType>(reader);
				cameraId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);

				// Parsed becomes OK only after every field is read. Any exception marks it Error
				// and is rethrown.
				Parsed = ParsedStatus.OK;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
		#endregion

		#region Private data
		public const byte Id = 2;

		private TU8 quality;
		private FrameCompressionType compressionType;
		private CameraId cameraId;
		#endregion
	}
}
