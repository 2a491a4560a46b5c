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
	/// SetEdgeFilterSettings3D_Request
	/// </summary>
	[Request]
	public class SetEdgeFilterSettings3D_Request : DeviceRequest<SetEdgeFilterSettings3D_Request>
	{
		#region constants
		/// <summary>
		/// Same Id 16 as SetEdgeFilterSettings3D_Response, with the same interface 51. Change both
		/// or neither.
		/// </summary>
		public const byte Id = 16;
		#endregion //constants

		#region protected members
		CameraId cameraId;
		EdgeFilterMode3D mode;
		TU32 kernelLevel;
		#endregion //protected members

		#region constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public SetEdgeFilterSettings3D_Request()
		{
			// Defaults are IllegalCameraId, the Disable mode and a default TU32 kernel level. The
			// caller must set a camera before sending.
			this.cameraId = CameraS.CameraId.IllegalCameraId;
			this.mode = EdgeFilterMode3D.Disable;
			this.kernelLevel = new TU32();
		}

		/// <summary>
		/// Full constructor
		/// </summary>
		public SetEdgeFilterSettings3D_Request( CameraS.CameraId cameraId, EdgeFilterMode3D mode, TU32 kernelLevel )
		{
			this.cameraId = cameraId;
			this.mode = mode;
			this.kernelLevel = kernelLevel;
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
			get { return "SetEdgeFilterSettings3D"; }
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
		/// 
		/// </summary>
		[Description("")]
		public EdgeFilterMode3D Mode
		{ 
			get { return this.mode;}
			set { this.mode = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		[Description("")]
		public TU32 KernelLevel
		{ 
			get { return this.kernelLevel;}
			set { this.kernelLevel = value; }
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
                // Wire layout is camera id, mode, then kernel level. ParseBinaryStream reads the
                // same order, and changing one side alone misassigns fields.
                this.cameraId.WriteEnum<CameraId>(writer);
                this.mode.WriteEnum<EdgeFilterMode3D>(writer);
                this.kernelLevel.ToBinaryStream(writer);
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
                // count is ignored. Exactly these three fields are consumed, and trailing bytes
                // remain in the reader.
                this.cameraId = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
                this.mode = (EdgeFilterMode3D)TrblSerializeRoot.ReadEnum<EdgeFilterMode3D>(reader);
                Globals.UnPack<TU32>(reader, out this.kernelLevel);
				// Set only after every field has been read. On any exception Parsed becomes ERR
				// and the exception propagates.
				base.Parsed = ParsedStatus.YES;
			}
			catch(Exception)
			{
				base.Parsed = ParsedStatus.ERR;
				throw;
			}
		}
		#endregion //IDeviceRequest methods

	}//end SetEdgeFilterSettings3D_Request
}
