using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;
using Brimeto.Sally.CameraS;

namespace Brimeto.Sally.CameraDeveloper 
{
	/// <summary>
	/// SetVideoEncoderSettings_Request
	/// </summary>
	[Request]
	public class SetVideoEncoderSettings_Request : DeviceRequest<SetVideoEncoderSettings_Request>
	{
		#region constants
		/// <summary>
		/// Same Id 18 as SetVideoEncoderSettings_Response, both on interface 51.
		/// </summary>
		public const byte Id = 18;
		#endregion //constants

		#region protected members
		/// <summary>
		/// Unlike the other requests in this group, this one carries no camera id. Only the two
		/// encoder setting blocks are sent.
		/// </summary>
		VideoEncoderSettings videoEncoderSettingsLowBandwidth;
		VideoEncoderSettings videoEncoderSettingsHighBandwidth;
		#endregion //protected members

		#region constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public SetVideoEncoderSettings_Request()
		{
			// Both blocks start as default-constructed settings, so a fresh request can be packed
			// without further setup.
			this.videoEncoderSettingsLowBandwidth = new VideoEncoderSettings();
			this.videoEncoderSettingsHighBandwidth = new VideoEncoderSettings();
		}

		/// <summary>
		/// Full constructor
		/// </summary>
		public SetVideoEncoderSettings_Request( VideoEncoderSettings videoEncoderSettingsLowBandwidth, VideoEncoderSettings videoEncoderSettingsHighBandwidth )
		{
			this.videoEncoderSettingsLowBandwidth = videoEncoderSettingsLowBandwidth;
			this.videoEncoderSettingsHighBandwidth = videoEncoderSettingsHighBandwidth;
		}
		#endregion //constructors

		#region IDeviceRequest properties

		/// <summary>
		/// Returns true if Request is purely for internal purposes (in other words it is not the part of external public API).
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}


		/// <summary>
		/// Unique function identifier
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id 
		{
			get { return Id; }
		}

		/// <summary>
		/// Function Name
		/// </summary>
		[Browsable(false)]
		public override string Func_Name
		{
			get { return "SetVideoEncoderSettings"; }
		}

		/// <summary>
		/// Returns DeviceInterfaceId (a.k.a ServiceId) corresponding to this Request
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 51; }
		}


		/// <summary>
		/// Default TimeOut used  when sendins Request.
		/// </summary>
		/// <remarks>
		/// Default TimeOut returned when <br/>
		/// TimeOut is never changed. <br/>
		/// <i>IDevice.Send(..)</i> uses Default timeout. <br/>
		/// <i>IDevice.BeginSend(..)</i> uses Default timeout. <br/>
		/// </remarks>
		[Browsable(false)]
		public override TU16 DefaultTimeOut
		{
			get { return (TU16)(ushort)0; }
		}

		#endregion //IDeviceRequest properties

		#region properties
		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		public VideoEncoderSettings VideoEncoderSettingsLowBandwidth
		{ 
			get { return this.videoEncoderSettingsLowBandwidth;}
			set { this.videoEncoderSettingsLowBandwidth = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		public VideoEncoderSettings VideoEncoderSettingsHighBandwidth
		{ 
			get { return this.videoEncoderSettingsHighBandwidth;}
			set { this.videoEncoderSettingsHighBandwidth = value; }
		}


		#endregion //properties

		#region IDeviceRequest methods

		/// <summary>
		/// Pack Request into binary form
		/// </summary>
		public override void ToBinaryStream( BinaryWriter writer )
		{
			try
			{
                // The low-bandwidth block is written first, then the high-bandwidth block.
                // Reversing the order on one side only swaps the two configurations.
                this.videoEncoderSettingsLowBandwidth.ToBinaryStream(writer);
                this.videoEncoderSettingsHighBandwidth.ToBinaryStream(writer);
			}
			catch(Exception) 
			{
				throw;
			}
		}
		
		/// <summary>
		/// Unpack Request from binary form
		/// </summary>
		public override void ParseBinaryStream( BinaryReader reader, int count )
		{
			try
			{
                // count is ignored. Each block consumes whatever length VideoEncoderSettings reads
                // for itself.
                Globals.UnPack<VideoEncoderSettings>(reader, out this.videoEncoderSettingsLowBandwidth);
                Globals.UnPack<VideoEncoderSettings>(reader, out this.videoEncoderSettingsHighBandwidth);
				// Set only after both blocks parse. A failure in either sets ERR and rethrows.
				base.Parsed = ParsedStatus.YES;
			}
			catch(Exception)
			{
				base.Parsed = ParsedStatus.ERR;
				throw;
			}
		}
		#endregion //IDeviceRequest methods

	}//end SetVideoEncoderSettings_Request
}
