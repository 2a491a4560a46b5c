/*
 * Defines the request and response pair for reading the laser pointer's stored collimation
 * correction. The request carries no payload, so its write and parse methods only set Parsed. The
 * response carries two TD64 values in radians, per their descriptions: the horizontal correction
 * Ha, then the vertical Va. Both classes share the function identifier 0x45, which is 69 in
 * decimal, the name GetLaserPointerCollimationCalibration and interface 14.
 */
namespace Brimeto.Sally.InstrumentManager {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    ///<summary>Get the current user calibration for the laserpointer</summary>
    [Description("Get the current laserpointer user calibration")]
    [RequestAttribute()]
    public class GetLaserPointerCollimationCalibration_Request : DeviceRequest<GetLaserPointerCollimationCalibration_Request> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte  Id=0x45;
		
	
		/// <summary>Default constructor.</summary>
		public GetLaserPointerCollimationCalibration_Request() {
		}
		
		/// <summary>
		/// IsInternal is always false, and DefaultValue(false) marks that as the default value for
		/// property grids, so it is not shown as changed.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}

		/// <summary>
		/// Browsable(false) hides these fixed protocol properties from a property grid.
		/// </summary>
		[Browsable(false)]
		public override byte Func_Id {
			get {
				// Returns the hidden constant 0x45, the same value the response reports as 69.
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetLaserPointerCollimationCalibration";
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
		/// The request has no parameters, so nothing is written.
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
		/// With no payload to read, this only sets Parsed to Ok.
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

	/// <summary>Gets the reply of the GetLaserPointerCollimationCalibration command.</summary>
    [ResponseAttribute()]
    [Description("Get the current laserpointer user calibration")]
	public class GetLaserPointerCollimationCalibration_Response : DeviceResponse<GetLaserPointerCollimationCalibration_Response> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte Id = 69;

		/// <summary>
		/// The horizontal correction is written and read before va.
		/// </summary>
		private TD64  ha;

		private TD64  va;
	
		/// <summary>Default constructor.</summary>
		public GetLaserPointerCollimationCalibration_Response() {
			// Both values stay as new TD64 values until a reply is parsed or they are set.
			this.ha = new TD64();
			this.va = new TD64();
		}
		
		/// <summary>Constructor with all response parameters.</summary>
		public GetLaserPointerCollimationCalibration_Response(TD64 ha, TD64 va) {
			this.ha = ha;
			this.va = va;
		}

		/// <summary>Return value.</summary>
		[Description("stored horizontal collimation correction in [rad]")]
		public TD64 Ha {
			get {
				return this.ha;
			}
			set {
				this.ha = value;
			}
		}

		/// <summary>Return value.</summary>
		[Description("stored vertical collimation correction in [rad]")]
		public TD64 Va {
			get {
				return this.va;
			}
			set {
				this.va = value;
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
				// Returns the literal 69, which equals the Id constant and the request's 0x45.
				return 69;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetLaserPointerCollimationCalibration";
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
                // Ha is written first, then Va, and ParseBinaryStream reads them in the same
                // order.
                ha.ToBinaryStream(writer);
            
                va.ToBinaryStream(writer);
            }
			catch (Exception) {
				throw;
			}
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
                Globals.UnPack(reader, out ha);
            
                Globals.UnPack(reader, out va);
                this.Parsed = ParsedStatus.Ok;
            }
			catch (Exception) {
                // If reading either value fails, Parsed becomes Concurrent and the exception is
                // rethrown; a failure on va leaves the newly read ha in place.
                this.Parsed = ParsedStatus.Concurrent;
				throw;
			}
		}
	}
}
