/*
 * Defines the request and response for choosing which reflective target the instrument uses in a
 * measurement. Here the request carries the PrismTarget2 payload and the response is empty, the
 * reverse of GetPrismTarget2. Both classes share function identifier 0x46, which is 70 in decimal,
 * and interface 14.
 */
namespace Brimeto.Sally.InstrumentManager {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    /// <summary>Set the prism to be activated in a measurement. Parameter PrismTarget2 informs the instrument of the reflective target to use.</summary>
    [RequestAttribute()]
    public class SetActiveTargetPrism2_Request : DeviceRequest<SetActiveTargetPrism2_Request> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte  Id=0x46;
		
		/// <summary>
		/// The target to send; a default-built request holds a new PrismTarget2, and the full
		/// constructor stores its argument as given.
		/// </summary>
		private PrismTarget2  prismTarget2;
	
		/// <summary>Default constructor.</summary>
		public SetActiveTargetPrism2_Request() {
			this.prismTarget2 = new PrismTarget2();
		}
		
		/// <summary>Constructor with all request parameters.</summary>
		public SetActiveTargetPrism2_Request(PrismTarget2 prismTarget2) {
			this.prismTarget2 = prismTarget2;
		}

		/// <summary>Parameter</summary>
		[Description(null)]
		public PrismTarget2 PrismTarget2 {
			get {
				return this.prismTarget2;
			}
			set {
				this.prismTarget2 = value;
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
				// 0x46 is 70, the value the response's Id holds.
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetActiveTargetPrism2";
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
                // The payload is only the target's own serialised form, so the request's layout is
                // whatever PrismTarget2 writes.
                prismTarget2.ToBinaryStream(writer);
            }
			catch (Exception) {
                throw;
            }
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count) {
            try {
                // Reads one PrismTarget2 back, and Parsed is set to Ok only after that read
                // succeeds.
                Globals.UnPack(reader, out prismTarget2);
                this.Parsed = ParsedStatus.Ok;
            }
			catch (Exception) {
                // A failed read marks Parsed as Concurrent and rethrows the exception.
                this.Parsed = ParsedStatus.Concurrent;
				throw;
			}
		}
	}

	/// <summary>Gets the reply of the SetActiveTargetPrism2 command.</summary>
    [ResponseAttribute()]
	public class SetActiveTargetPrism2_Response : DeviceResponse<SetActiveTargetPrism2_Response> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte Id = 70;
	
		/// <summary>Default constructor.</summary>
		public SetActiveTargetPrism2_Response() {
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
				// The response reports the same identifier as the request.
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "SetActiveTargetPrism2";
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
		/// The response has no return values, so nothing is written.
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
