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
	/// SetGammaMode_Request
	/// </summary>
	[Request]
	public class SetGammaMode_Request : DeviceRequest<SetGammaMode_Request>
	{
		#region constants
		/// <summary>
		/// Same Id 17 as SetGammaMode_Response, both on interface 51. Renumber them as a pair.
		/// </summary>
		public const byte Id = 17;
		#endregion //constants

		#region protected members
		CameraId cameraId;
		TBool enable;
		#endregion //protected members

		#region constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public SetGammaMode_Request()
		{
			this.cameraId = CameraS.CameraId.IllegalCameraId;
			// A fresh request disables gamma and targets IllegalCameraId until the caller sets
			// both.
			this.enable = new TBool(false);
		}

		/// <summary>
		/// Full constructor
		/// </summary>
		public SetGammaMode_Request( CameraS.CameraId cameraId, TBool enable )
		{
			this.cameraId = cameraId;
			this.enable = enable;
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
			get { return "SetGammaMode"; }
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
		public CameraS.CameraId CameraId
		{ 
			get { return this.cameraId;}
			set { this.cameraId = value; }
		}

		/// <summary>
		/// Enable or Disable GammaMode
		/// </summary>
		[Description("Enable or Disable GammaMode")]
		public TBool Enable
		{ 
			get { return this.enable;}
			set { this.enable = value; }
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
                // Wire layout is camera id, then the enable flag. ParseBinaryStream must read them
                // in this same order.
                this.cameraId.WriteEnum<CameraId>(writer);
                this.enable.ToBinaryStream(writer);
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
                // count is not used. Only the camera id and the flag are consumed.
                this.cameraId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
                Globals.UnPack<TBool>(reader, out this.enable);
				// Marked YES only after both fields are read. A failure on either sets ERR and
				// rethrows.
				base.Parsed = ParsedStatus.YES;
			}
			catch(Exception)
			{
				base.Parsed = ParsedStatus.ERR;
				throw;
			}
		}
		#endregion //IDeviceRequest methods

	}//end SetGammaMode_Request
}
