using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.LaserPointerInternal
{
	[Request()]
	public partial class SetLaserPointer_Request : DeviceRequest<SetLaserPointer_Request>
	{
		/// <summary>
		/// Description of the Message Id for the SetLaserPointer Request and Response
		/// </summary>
		public const byte Id = 1;
		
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
		public SetLaserPointer_Request() :
			base()
		{
			// A default request has the laser off with steady flashing, so sending one
			// unconfigured switches the pointer off.
			this.powerMode = LaserPointerInternal.PowerMode.Off;
			this.flashingMode = LaserPointerInternal.FlashingMode.Steady;
		}
		
		/// <summary>
		/// Constructor with Message Arguments
		/// </summary>
        public SetLaserPointer_Request(PowerMode powerMode, FlashingMode flashingMode)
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
				return SetLaserPointer_Request.Id;   
			}   
		}

		[Browsable(false)]
        public override string Func_Name { 
			get {
				return "SetLaserPointer";   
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
				// SetLaserPointer, GetLaserPointer and their replies all use a DefaultTimeOut of
				// 1. The InstrumentManagerService messages use 0.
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
				// Power mode is written before flashing mode. ParseBinaryStream and
				// GetLaserPointer_Response use the same layout.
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
				// The ReadEnum result is cast back to the enum type. The read order must match
				// ToBinaryStream: power mode, then flashing mode.
				this.powerMode = (LaserPointerInternal.PowerMode)TrblSerializeRoot.ReadEnum<LaserPointerInternal.PowerMode>(reader);
				this.flashingMode = (LaserPointerInternal.FlashingMode)TrblSerializeRoot.ReadEnum<LaserPointerInternal.FlashingMode>(reader);
				// This is set only once both modes are read. On failure ParseFail is set and the
				// exception is rethrown, and a power mode already read keeps its new value.
				Parsed = ParsedStatus.OK;
			} catch (Exception) {
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}
		
	}
}
