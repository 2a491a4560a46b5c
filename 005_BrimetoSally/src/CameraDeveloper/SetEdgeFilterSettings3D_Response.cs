using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.CameraDeveloper 
{
	/// <summary>
	/// SetEdgeFilterSettings3D_Response
	/// </summary>
	[Response]
	public class SetEdgeFilterSettings3D_Response : DeviceResponse<SetEdgeFilterSettings3D_Response>
	{
		#region constants
		/// <summary>
		/// Same Id as SetEdgeFilterSettings3D_Request. The pair must stay numbered together.
		/// </summary>
		public const byte Id = 16;
		#endregion //constants
	
		#region constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public SetEdgeFilterSettings3D_Response()
		{
		}
#endregion //constructors
		#region IDeviceResponse properties

		/// <summary>
		/// Returns true if Response is purely for internal purposes (in other words it is not the part of external public API).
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
		/// Returns DeviceInterfaceId (a.k.a ServiceId) corresponding to this Response
		/// </summary>
		[Browsable(false)]
		public override byte Func_InterfaceId
		{
			get { return 51; }
		}


		/// <summary>
		/// Default TimeOut used  when sendins Response.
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
		#endregion //IDeviceResponse properties


		#region methods

		/// <summary>
		/// Pack Response into binary form
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			// This acknowledgement has no fields, so packing writes zero bytes.
			try
			{
            }
			catch(Exception) 
			{
				throw;
			}
		}
		
		/// <summary>
		/// Unpack Response from binary form
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Nothing is read and count is ignored. Parsing always reports YES and leaves any
				// bytes in the reader.
				base.Parsed = ParsedStatus.YES;
			}
			catch(Exception)
			{
				base.Parsed = ParsedStatus.ERR;
				throw;
			}
		}

		#endregion //methods
	}//end SetEdgeFilterSettings3D_Response

}
