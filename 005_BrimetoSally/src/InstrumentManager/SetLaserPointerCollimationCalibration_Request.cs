/*
 * Defines the request and response for storing a new laser pointer collimation calibration. The
 * request carries two TD64 values, newHa then newVa, in the same order the
 * GetLaserPointerCollimationCalibration response uses for Ha and Va. The response is empty. Both
 * classes share function identifier 0x44, which is 68 in decimal and one below the get command's
 * 0x45, and interface 14.
 */
namespace Brimeto.Sally.InstrumentManager {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>Sets the user collimation calibration of the laserpointer.</summary>
    [RequestAttribute()]
    public class SetLaserPointerCollimationCalibration_Request : DeviceRequest<SetLaserPointerCollimationCalibration_Request> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte  Id=0x44;
		
		/// <summary>
		/// The horizontal calibration to store, written before newVa.
		/// </summary>
		private TD64  newHa;

		private TD64  newVa;
	
		/// <summary>Default constructor.</summary>
		public SetLaserPointerCollimationCalibration_Request() {
			// Both values start as new TD64 objects until they are set or parsed.
			this.newHa = new TD64();
			this.newVa = new TD64();
		}
		
		/// <summary>Constructor with all request parameters.</summary>
		public SetLaserPointerCollimationCalibration_Request(TD64 newHa, TD64 newVa) {
			// Both values are stored as given, with no range check.
			this.newHa = newHa;
			this.newVa = newVa;
		}

		/// <summary>Parameter</summary>
		[Description("Calculated horizontal collimation calibration")]
		public TD64 NewHa {
			get {
				return this.newHa;
			}
			set {
				this.newHa = value;
			}
		}

		/// <summary>Parameter</summary>
		[Description("Calculated verticaltal collimation calibration")]
		public TD64 NewVa {
			get {
				return this.newVa;
			}
			set {
				this.newVa = value;
			}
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
				// 0x44 equals the response's 68.
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetLaserPointerCollimationCalibration";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get {
				return 14;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}

		public override void ToBinaryStream(BinaryWriter writer) {
			try {
                // NewHa is written first, then NewVa, and ParseBinaryStream must read them in this
                // order.
                newHa.ToBinaryStream(writer);
            
                newVa.ToBinaryStream(writer);
            }
			catch (Exception) {
                throw;
            }
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Reads the horizontal value first to match ToBinaryStream.
                Globals.UnPack(reader, out newHa);
            
                Globals.UnPack(reader, out newVa);
                this.Parsed = ParsedStatus.Ok;
            }
			catch (Exception) {
                // If either read fails, Parsed becomes Concurrent and the exception is rethrown; a
                // failure on newVa leaves the new newHa in place.
                this.Parsed = ParsedStatus.Concurrent;
				throw;
			}
		}
	}

	/// <summary>Gets the reply of the SetLaserPointerCollimationCalibration command.</summary>
    [ResponseAttribute()]
	public class SetLaserPointerCollimationCalibration_Response : DeviceResponse<SetLaserPointerCollimationCalibration_Response> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte Id = 68;
	
		/// <summary>Default constructor.</summary>
		public SetLaserPointerCollimationCalibration_Response() {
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
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetLaserPointerCollimationCalibration";
			}
		}

		[Browsable(false)]
		public override byte Func_InterfaceId {
			get {
				return 14;
			}
		}

		[Browsable(false)]
		public override TU16 DefaultTimeOut {
			get {
				return 0;
			}
		}

		/// <summary>
		/// There are no return values to write.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
                // nothing to do here..
            }
			catch (Exception) {
				throw;
			}
		}
		
		/// <summary>
		/// Nothing is read; Parsed is set to Ok.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
                // nothing to do here..
                this.Parsed = ParsedStatus.Ok;
            }
			catch (Exception) {
                this.Parsed = ParsedStatus.Concurrent;
				throw;
			}
		}
	}
}
