/*
 * Holds a single prism angle as a variable with identifier 0x00E01, and reads or writes it as one
 * TD64 value. It follows the same pattern as DeflectionCalibration: value equality through Equals,
 * null-aware operators, and a matched write and parse pair.
 */
namespace Brimeto.Sally.InstrumentManager {
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	/// <summary>The angle between the prism and the horizontal plane of the telescope</summary>
	[Description("The angle between the prism and the horizontal plane of the telescope. Default 37 degrees.")]
	[VariableAttribute()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DeflectionPrismAngle : VariableType {
		
		/// <summary>Class ID / Variable ID.</summary>
        public new const ushort VariableId = 0x00E01;
		
		private TD64  prismAngle;
	
		/// <summary>Default constructor.</summary>
		public DeflectionPrismAngle() {
			// Seeds 0.64577 rather than zero; in radians that is about 37 degrees, the default
			// named in the class description.
			this.prismAngle = new TD64(0.64577);
		}
		
		/// <summary>Constructor with all parameters.</summary>
		public DeflectionPrismAngle(TD64 prismAngle) {
			this.prismAngle = prismAngle;
		}

		/// <summary>Parameter</summary>
		[Description("The angle between the prism and the horizontal plane of the telescope")]
		public TD64 PrismAngle {
			get {
				return this.prismAngle;
			}
			set {
				this.prismAngle = value;
			}
		}

		/// <summary>
		/// Returns the hidden constant 0x00E01, which is 3585 in decimal.
		/// </summary>
		public override ushort Variable_Id {
			get {
				return VariableId;
			}
		}

		public override ushort Category {
			get {
				return 1;
			}
		}

		public override byte Func_InterfaceId {
			get {
				return 14;
			}
		}

		public override int GetHashCode() {
			return 0;
		}

		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			// Only an exact DeflectionPrismAngle is compared by its angle; any other type goes to
			// base.Equals.
			if (obj.GetType() == typeof(DeflectionPrismAngle)) {
				DeflectionPrismAngle _compobject = ((DeflectionPrismAngle)(obj));
				if (this.prismAngle.Equals(_compobject.prismAngle) == false) {
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Two nulls give true, a null on the left alone gives false, and otherwise Equals decides.
		/// </summary>
		public static bool operator == (DeflectionPrismAngle a, DeflectionPrismAngle b) {
			if (((object)(a)) == null) {
				if (((object)(b)) == null) {
					return true;
				}
			}
			if (((object)(a)) == null) {
				return false;
			}
			return a.Equals(b);
		}

		public static bool operator != (DeflectionPrismAngle a, DeflectionPrismAngle b) {
			return (a==b)==false;
		}

		/// <summary>
		/// The serialised form is just the one TD64 value, so ParseBinaryStream reads exactly one
		/// value back.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
                prismAngle.ToBinaryStream(writer);
            }
			catch (Exception) {
                throw;
            }
		}
		
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
                Globals.UnPack(reader, out prismAngle);
                this.Parsed = ParsedStatus.Ok;
            }
			catch (Exception) {
                // On failure Parsed becomes Concurrent and the exception is rethrown; on success
                // Parsed becomes Ok after the angle is read.
                this.Parsed = ParsedStatus.Concurrent;
				throw;
			}
		}
	}
}
