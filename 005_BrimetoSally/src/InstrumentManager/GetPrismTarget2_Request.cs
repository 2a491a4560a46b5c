/*
 * Defines the request and response for asking the instrument which reflective target is active.
 * The request has no payload. The response carries one PrismTarget2 object, which it writes
 * through the object's own ToBinaryStream and reads through Globals.UnPack. Both classes share
 * function identifier 0x47, which is 71 in decimal, and interface 14.
 */
namespace Brimeto.Sally.InstrumentManager {
    using System;
    using System.IO;
    using System.ComponentModel;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    ///<summary>Gets the active reflective target.</summary>
    [RequestAttribute()]
    public class GetPrismTarget2_Request : DeviceRequest<GetPrismTarget2_Request> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte  Id=0x47;
		
	
		/// <summary>Default constructor.</summary>
		public GetPrismTarget2_Request() {
		}
		
		/// <summary>
		/// Like the other fixed properties here, IsInternal returns a constant that is the same on
		/// the request and the response.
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
				// 0x47 equals the 71 the response returns.
				return Id;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetPrismTarget2";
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
		/// There are no parameters, so nothing is written.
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
		/// Nothing is read; only Parsed is set to Ok.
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

	/// <summary>Gets the reply of the GetPrismTarget2 command.</summary>
    [ResponseAttribute()]
	public class GetPrismTarget2_Response : DeviceResponse<GetPrismTarget2_Response> {
		
		/// <summary>Class ID/Func_ID.</summary>
		public new const byte Id = 71;

		/// <summary>
		/// The target reported by the instrument; a default-built response holds a new
		/// PrismTarget2.
		/// </summary>
		private PrismTarget2  prismTarget2;
	
		/// <summary>Default constructor.</summary>
		public GetPrismTarget2_Response() {
			this.prismTarget2 = new PrismTarget2();
		}
		
		/// <summary>Constructor with all response parameters.</summary>
		public GetPrismTarget2_Response(PrismTarget2 prismTarget2) {
			this.prismTarget2 = prismTarget2;
		}

		/// <summary>Return value.</summary>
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
				// Returns the literal 71 rather than the Id constant; the two hold the same value.
				return 71;
			}
		}

		[Browsable(false)]
		public override string Func_Name {
			get {
				return "GetPrismTarget2";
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
                // The whole payload is the PrismTarget2's own serialised form.
                prismTarget2.ToBinaryStream(writer);
            }
			catch (Exception) {
				throw;
			}
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
                // Parsed becomes Ok only after the target is read; on failure it becomes
                // Concurrent and the exception is rethrown.
                Globals.UnPack(reader, out prismTarget2);
                this.Parsed = ParsedStatus.Ok;
            }
			catch (Exception) {
                this.Parsed = ParsedStatus.Concurrent;
				throw;
			}
		}
	}
}
