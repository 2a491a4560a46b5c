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
	/// SetNoiseReduction3D_Request
	/// </summary>
	[Request]
	public class SetNoiseReduction3D_Request : DeviceRequest<SetNoiseReduction3D_Request>
	{
		#region constants
		/// <summary>
		/// Same value as SetNoiseReduction3D_Response.Id, and both report interface 51. Renumber
		/// the two together.
		/// </summary>
		public const byte Id = 15;
		#endregion //constants

		#region protected members
		/// <summary>
		/// Declaring these fields in another order changes nothing on the wire. The byte layout is
		/// set only by ToBinaryStream and ParseBinaryStream.
		/// </summary>
		CameraId cameraId;
		NoiseMode3D mode;
		TU32 yNoiseThreshold;
		TU32 yFilterStrength;
		TU32 cNoiseThreshold;
		TU32 cFilterStrength;
		#endregion //protected members

		#region constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public SetNoiseReduction3D_Request()
		{
			// Until the caller assigns real values, the request holds IllegalCameraId, the Disable
			// mode and default TU32 values.
			this.cameraId = CameraS.CameraId.IllegalCameraId;
			this.mode = NoiseMode3D.Disable;
			this.yNoiseThreshold = new TU32();
			this.yFilterStrength = new TU32();
			this.cNoiseThreshold = new TU32();
			this.cFilterStrength = new TU32();
		}

		/// <summary>
		/// Full constructor
		/// </summary>
		public SetNoiseReduction3D_Request( CameraS.CameraId cameraId, NoiseMode3D mode, TU32 yNoiseThreshold, TU32 yFilterStrength, TU32 cNoiseThreshold, TU32 cFilterStrength )
		{
			this.cameraId = cameraId;
			this.mode = mode;
			this.yNoiseThreshold = yNoiseThreshold;
			this.yFilterStrength = yFilterStrength;
			this.cNoiseThreshold = cNoiseThreshold;
			this.cFilterStrength = cFilterStrength;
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
			get { return "SetNoiseReduction3D"; }
		}

		/// <summary>
		/// Returns DeviceInterfaceId (a.k.a ServiceId) corresponding to this Request
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			// Every request and response in this group reports interface 51. Only Func_Id tells
			// them apart.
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
		/// 
		/// </summary>
		[Description("")]
		public NoiseMode3D Mode
		{ 
			get { return this.mode;}
			set { this.mode = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		public TU32 YNoiseThreshold
		{ 
			get { return this.yNoiseThreshold;}
			set { this.yNoiseThreshold = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		public TU32 YFilterStrength
		{ 
			get { return this.yFilterStrength;}
			set { this.yFilterStrength = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		public TU32 CNoiseThreshold
		{ 
			get { return this.cNoiseThreshold;}
			set { this.cNoiseThreshold = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		public TU32 CFilterStrength
		{ 
			get { return this.cFilterStrength;}
			set { this.cFilterStrength = value; }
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
                // Wire layout is camera id, mode, Y threshold, Y strength, C threshold, then C
                // strength. ParseBinaryStream must read in exactly this order, or values land in
                // the wrong fields.
                this.cameraId.WriteEnum<CameraId>(writer);
                this.mode.WriteEnum<NoiseMode3D>(writer);
                this.yNoiseThreshold.ToBinaryStream(writer);
                this.yFilterStrength.ToBinaryStream(writer);
                this.cNoiseThreshold.ToBinaryStream(writer);
                this.cFilterStrength.ToBinaryStream(writer);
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
                // count is not consulted. Exactly six fields are read whatever it holds, and any
                // further bytes stay in the reader.
                this.cameraId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
                this.mode = (NoiseMode3D)TrblSerializeRoot.ReadEnum<NoiseMode3D>(reader);
                Globals.UnPack<TU32>(reader, out this.yNoiseThreshold);
                Globals.UnPack<TU32>(reader, out this.yFilterStrength);
                Globals.UnPack<TU32>(reader, out this.cNoiseThreshold);
                Globals.UnPack<TU32>(reader, out this.cFilterStrength);
				// Parsed becomes YES only after all six fields are read. Any failure sets ERR and
				// the exception is rethrown to the caller.
				base.Parsed = ParsedStatus.YES;
			}
			catch(Exception)
			{
				base.Parsed = ParsedStatus.ERR;
				throw;
			}
		}
		#endregion //IDeviceRequest methods

	}//end SetNoiseReduction3D_Request
}
