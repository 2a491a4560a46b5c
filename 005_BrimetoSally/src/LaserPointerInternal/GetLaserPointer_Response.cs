using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.LaserPointerInternal
{
	[Response()]
	public partial class GetLaserPointer_Response : DeviceResponse<GetLaserPointer_Response>
	{
		/// <summary>
		/// Description of the Message Id for the GetLaserPointer Request and Response
		/// </summary>
		public const byte Id = 2;
		
		#region Fields & Props
		#region powerMode

		// Field
		private PowerMode powerMode;

		[Description(null)]
		public PowerMode PowerMode {
			get { return this.powerMode; }
			set {
				this.powerMode = value;
			}
		}
		#endregion
		
		#region flashingMode

		// Field
		private FlashingMode flashingMode;

		[Description(null)]
		public FlashingMode FlashingMode {
			get { return this.flashingMode; }
			set {
				this.flashingMode = value;
			}
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Constructor
		/// </summary>
		public GetLaserPointer_Response() :
			base()
		{
			// The defaults are Off and Steady, the same as a default SetLaserPointer_Request.
			this.powerMode = LaserPointerInternal.PowerMode.Off;
			this.flashingMode = LaserPointerInternal.FlashingMode.Steady;
		}
		
		/// <summary>
		/// Constructor with Message Arguments
		/// </summary>
        public GetLaserPointer_Response(PowerMode powerMode, FlashingMode flashingMode)
        {
			// Both modes are stored as given.
			this.powerMode = powerMode;
			this.flashingMode = flashingMode;
        }

		[DefaultValue(false)]
        public override bool IsInternal { 
			get {
				return false;
			}
		}

		[Browsable(false)]
        public override byte Func_Id { 
			get {
				return GetLaserPointer_Response.Id;   
			}   
		}

		[Browsable(false)]
        public override string Func_Name { 
			get {
				return "GetLaserPointer";   
			}   
		}

		[Browsable(false)]
        public override byte Func_InterfaceId { 
			get {
				return 55;   
			}   
		}
		
		[Browsable(false)]
		public override TU16 DefaultTimeOut { 
			get {
				return 1;   
			}   
		}
		
		/// <summary>
		/// Implementaion of ToBinaryStream of IBinaryCoded interface
		/// </summary>
		/// <param name="writer">
		/// A <see cref="BinaryWriter"/>
		/// </param>
        public override void ToBinaryStream(BinaryWriter writer)
		{
			try {
				// This uses the same layout as SetLaserPointer_Request: power mode, then flashing
				// mode, each written with WriteEnum.
				TrblSerializeRoot.WriteEnum<LaserPointerInternal.PowerMode>(powerMode, writer);
				TrblSerializeRoot.WriteEnum<LaserPointerInternal.FlashingMode>(flashingMode, writer);
			} catch (Exception) {
				throw;
			}
		}
	
		/// <summary>
		/// Implementaion of ParseBinaryStream of IBinaryCoded interface
		/// </summary>
		/// <param name="reader">
		/// A <see cref="BinaryReader"/>
		/// </param>
		/// <param name="count">
		/// A <see cref="System.Int32"/>
		/// </param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try {
				// Reads must follow the order ToBinaryStream writes. The ReadEnum result is cast
				// back to the enum type.
				this.powerMode = (LaserPointerInternal.PowerMode)TrblSerializeRoot.ReadEnum<LaserPointerInternal.PowerMode>(reader);
				this.flashingMode = (LaserPointerInternal.FlashingMode)TrblSerializeRoot.ReadEnum<LaserPointerInternal.FlashingMode>(reader);
				// This is set only once both modes are read. On failure ParseFail is set and the
				// exception is rethrown.
				Parsed = ParsedStatus.OK;
			} catch (Exception) {
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}
		
	}
}
