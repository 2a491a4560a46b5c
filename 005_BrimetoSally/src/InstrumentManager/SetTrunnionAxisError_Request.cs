/*
 * Defines two command pairs for the trunnion axis error. SetTrunnionAxisError sends one TD64 angle
 * and gets an empty reply, while GetTrunnionAxisError sends nothing and gets one TD64 angle back.
 * The function identifiers are 0x48 (72) for the set pair and 0x49 (73) for the get pair, with
 * interface 14 on all four classes. According to their descriptions, the set command stores the
 * value in the TrunnionAxisError variable while the get command reports the sum of
 * TrunnionAxisError and TrunnionAxisErrorExtra, so a value read back need not equal the value last
 * set. Each class writes and parses its payload in matching order and marks Parsed as Ok or
 * Concurrent.
 */
namespace Brimeto.Sally.InstrumentManager {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>Sets the user calibration of the trunnion axis (the along stand error of the telescope).</summary>
    [Description("Stores trunnion axis error into the variable TrunnionAxisError.")]
    [RequestAttribute()]
    public class SetTrunnionAxisError_Request : DeviceRequest<SetTrunnionAxisError_Request> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte  Id=0x48;
		
		/// <summary>
		/// The angle to store, a rotation about the y-axis in radians per its description; it
		/// defaults to a new TD64.
		/// </summary>
		private TD64  trunnionAxisError;
	
		/// <summary>Default constructor.</summary>
		public SetTrunnionAxisError_Request() {
			this.trunnionAxisError = new TD64();
		}
		
		/// <summary>Constructor with all request parameters.</summary>
		public SetTrunnionAxisError_Request(TD64 trunnionAxisError) {
			// Stored as given, with no range check.
			this.trunnionAxisError = trunnionAxisError;
		}

		/// <summary>Parameter</summary>
		[Description("Angle of rotation around the y-axis [rad]")]
		public TD64 TrunnionAxisError {
			get {
				return this.trunnionAxisError;
			}
			set {
				this.trunnionAxisError = value;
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
				// 0x48 is 72, the response's Id.
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetTrunnionAxisError";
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
                // The single angle is the whole payload.
                trunnionAxisError.ToBinaryStream(writer);
            }
			catch (Exception) {
                throw;
            }
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Parsed becomes Ok only after the angle is read; on failure it becomes Concurrent
                // and the exception is rethrown.
                Globals.UnPack(reader, out trunnionAxisError);
                this.Parsed = ParsedStatus.Ok;
            }
			catch (Exception) {
                this.Parsed = ParsedStatus.Concurrent;
				throw;
			}
		}
	}

	/// <summary>Gets the reply of the SetTrunnionAxisError command.</summary>
    [ResponseAttribute()]
    [Description("Stores trunnion axis error into the variable TrunnionAxisError.")]
	public class SetTrunnionAxisError_Response : DeviceResponse<SetTrunnionAxisError_Response> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte Id = 72;
	
		/// <summary>Default constructor.</summary>
		public SetTrunnionAxisError_Response() {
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
				// Reports the same identifier as the request.
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetTrunnionAxisError";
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
		/// The set reply carries no values, so nothing is written.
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

    ///<summary>Gets the user calibration of the trunnion axis</summary>
    [Description("Gives the sum of the two variables TrunnionAxisError and TrunnionAxisErrorExtra.")]
    [RequestAttribute()]
    public class GetTrunnionAxisError_Request : DeviceRequest<GetTrunnionAxisError_Request> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte  Id=0x49;
		
	
		/// <summary>Default constructor.</summary>
		public GetTrunnionAxisError_Request() {
		}
		
		/// <summary>
		/// As on the other classes, IsInternal is fixed at false.
		/// </summary>
		[DefaultValue(false)]
		public override bool IsInternal {
			get {
				return false;
			}
		}

		[Browsable(false)]
		public override byte Func_Id {
			get {
				// 0x49 is 73, the value the response returns.
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetTrunnionAxisError";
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
		/// The get request has no parameters, so nothing is written.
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

	/// <summary>Gets the reply of the GetTrunnionAxisError command.</summary>
    [ResponseAttribute()]
    [Description("Gives the sum of the two variables TrunnionAxisError and TrunnionAxisErrorExtra.")]
	public class GetTrunnionAxisError_Response : DeviceResponse<GetTrunnionAxisError_Response> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte Id = 73;

		/// <summary>
		/// Holds the reported angle; a default-built response carries a new TD64 until a reply is
		/// parsed.
		/// </summary>
		private TD64  trunnionAxisError;
	
		/// <summary>Default constructor.</summary>
		public GetTrunnionAxisError_Response() {
			this.trunnionAxisError = new TD64();
		}
		
		/// <summary>Constructor with all response parameters.</summary>
		public GetTrunnionAxisError_Response(TD64 trunnionAxisError) {
			this.trunnionAxisError = trunnionAxisError;
		}

		/// <summary>Return value.</summary>
		[Description("Angle of rotation around the y-axis [rad]")]
		public TD64 TrunnionAxisError {
			get {
				return this.trunnionAxisError;
			}
			set {
				this.trunnionAxisError = value;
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
				// Returns the literal 73 instead of the Id constant; both hold the same value.
				return 73;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetTrunnionAxisError";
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
                // Writes the one angle that ParseBinaryStream reads back.
                trunnionAxisError.ToBinaryStream(writer);
            }
			catch (Exception) {
				throw;
			}
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
                // Parsed is set to Ok only after the read succeeds.
                Globals.UnPack(reader, out trunnionAxisError);
                this.Parsed = ParsedStatus.Ok;
            }
			catch (Exception) {
                // On failure Parsed becomes Concurrent and the exception is rethrown.
                this.Parsed = ParsedStatus.Concurrent;
				throw;
			}
		}
	}
}
