/*
 * Holds the deflection calibration for the eight facets of the deflection prism as one variable
 * with the fixed identifier 0x00E02. Each facet is a DeflectionCalibrationData object. The facet
 * ranges in the Description attributes split a full turn into eight sectors, each pi/4 wide.
 * ToBinaryStream writes the facets in order one to eight and ParseBinaryStream reads them back in
 * the same order, so the two methods together define the wire layout and must change together.
 * Equals compares all eight facets, and the == and != operators build on Equals.
 */
namespace Brimeto.Sally.InstrumentManager {
	using System;
	using System.ComponentModel;
	using System.IO;
	using Brimeto.Types;
	using Brimeto.Types.Devices;

	/// <summary>Arrays that describe the deflection over all facets of the deflection prism.</summary>
	[Description("Arrays that describe the deflection over all facets of the deflection prism.")]
	[VariableAttribute()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DeflectionCalibration : VariableType {
		
		/// <summary>Class ID / Variable ID.</summary>
        public new const ushort VariableId = 0x00E02;
		
		/// <summary>
		/// Each facet field holds one sector's data; the default constructor fills all eight with
		/// new objects, while the full constructor stores whatever it is given.
		/// </summary>
		private DeflectionCalibrationData  facet1;

		private DeflectionCalibrationData  facet2;

		private DeflectionCalibrationData  facet3;

		private DeflectionCalibrationData  facet4;

		private DeflectionCalibrationData  facet5;

		private DeflectionCalibrationData  facet6;

		private DeflectionCalibrationData  facet7;

		private DeflectionCalibrationData  facet8;
	
		/// <summary>Default constructor.</summary>
		public DeflectionCalibration() {
			// Every facet starts as a new default DeflectionCalibrationData, so a default-built
			// object serialises eight default facets.
			this.facet1 = new DeflectionCalibrationData();
			this.facet2 = new DeflectionCalibrationData();
			this.facet3 = new DeflectionCalibrationData();
			this.facet4 = new DeflectionCalibrationData();
			this.facet5 = new DeflectionCalibrationData();
			this.facet6 = new DeflectionCalibrationData();
			this.facet7 = new DeflectionCalibrationData();
			this.facet8 = new DeflectionCalibrationData();
		}
		
		/// <summary>Constructor with all parameters.</summary>
		public DeflectionCalibration(DeflectionCalibrationData facet1, DeflectionCalibrationData facet2, DeflectionCalibrationData facet3, DeflectionCalibrationData facet4, DeflectionCalibrationData facet5, DeflectionCalibrationData facet6, DeflectionCalibrationData facet7, DeflectionCalibrationData facet8) {
			// The arguments are stored as given, with no check or copy made here.
			this.facet1 = facet1;
			this.facet2 = facet2;
			this.facet3 = facet3;
			this.facet4 = facet4;
			this.facet5 = facet5;
			this.facet6 = facet6;
			this.facet7 = facet7;
			this.facet8 = facet8;
		}

		/// <summary>Parameter</summary>
		[Description("[0, pi/4]")]
		public DeflectionCalibrationData Facet1 {
			// Facet1 covers the first sector, 0 to pi/4 (about 0 to 0.785 rad); each following
			// facet moves the range on by pi/4, ending with Facet8 at 7*pi/4 to 2*pi.
			get {
				return this.facet1;
			}
			set {
				this.facet1 = value;
			}
		}

		/// <summary>Parameter</summary>
		[Description("[pi/4, 2*pi/4]")]
		public DeflectionCalibrationData Facet2 {
			get {
				return this.facet2;
			}
			set {
				this.facet2 = value;
			}
		}

		/// <summary>Parameter</summary>
		[Description("[2*pi/4, 3*pi/4]")]
		public DeflectionCalibrationData Facet3 {
			get {
				return this.facet3;
			}
			set {
				this.facet3 = value;
			}
		}

		/// <summary>Parameter</summary>
		[Description("[3*pi/4, 4*pi/4]")]
		public DeflectionCalibrationData Facet4 {
			get {
				return this.facet4;
			}
			set {
				this.facet4 = value;
			}
		}

		/// <summary>Parameter</summary>
		[Description("[4*pi/4, 5*pi/4]")]
		public DeflectionCalibrationData Facet5 {
			get {
				return this.facet5;
			}
			set {
				this.facet5 = value;
			}
		}

		/// <summary>Parameter</summary>
		[Description("[5*pi/4, 6*pi/4]")]
		public DeflectionCalibrationData Facet6 {
			get {
				return this.facet6;
			}
			set {
				this.facet6 = value;
			}
		}

		/// <summary>Parameter</summary>
		[Description("[6*pi/4, 7*pi/4]")]
		public DeflectionCalibrationData Facet7 {
			get {
				return this.facet7;
			}
			set {
				this.facet7 = value;
			}
		}

		/// <summary>Parameter</summary>
		[Description("[7*pi/4, 8*pi/4]")]
		public DeflectionCalibrationData Facet8 {
			get {
				return this.facet8;
			}
			set {
				this.facet8 = value;
			}
		}

		/// <summary>
		/// Reports the hidden constant 0x00E02, which is 3586 in decimal and identifies this
		/// variable type.
		/// </summary>
		public override ushort Variable_Id {
			get {
				return VariableId;
			}
		}

		/// <summary>
		/// Category and Func_InterfaceId are fixed values; DeflectionPrismAngle returns the same 1
		/// and 14.
		/// </summary>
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

		/// <summary>
		/// Returns 0 for every instance, so two objects that Equals calls equal always share a hash
		/// code, whatever their facets hold.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}

		/// <summary>
		/// A null argument is never equal.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			// Only an exact DeflectionCalibration matches here; a derived type fails the GetType
			// test and falls through to base.Equals.
			if (obj.GetType() == typeof(DeflectionCalibration)) {
				DeflectionCalibration _compobject = ((DeflectionCalibration)(obj));
				// Facets are compared in order and the first mismatch returns false, so two
				// objects that differ only in Facet8 pass seven checks before failing.
				if (this.facet1.Equals(_compobject.facet1) == false) {
					return false;
				}
				if (this.facet2.Equals(_compobject.facet2) == false) {
					return false;
				}
				if (this.facet3.Equals(_compobject.facet3) == false) {
					return false;
				}
				if (this.facet4.Equals(_compobject.facet4) == false) {
					return false;
				}
				if (this.facet5.Equals(_compobject.facet5) == false) {
					return false;
				}
				if (this.facet6.Equals(_compobject.facet6) == false) {
					return false;
				}
				if (this.facet7.Equals(_compobject.facet7) == false) {
					return false;
				}
				if (this.facet8.Equals(_compobject.facet8) == false) {
					return false;
				}
				return true;
			}
			// Objects of any other type are left to the base class comparison.
			return base.Equals(obj);
		}

		/// <summary>
		/// Two null references are equal, and a null left side with a non-null right side is not.
		/// The casts to object keep these null tests from calling this operator again.
		/// </summary>
		public static bool operator == (DeflectionCalibration a, DeflectionCalibration b) {
			if (((object)(a)) == null) {
				if (((object)(b)) == null) {
					return true;
				}
			}
			if (((object)(a)) == null) {
				return false;
			}
			// Here a is non-null, and Equals returns false when b is null.
			return a.Equals(b);
		}

		public static bool operator != (DeflectionCalibration a, DeflectionCalibration b) {
			// Defined as the negation of ==, so the two operators never disagree.
			return (a==b)==false;
		}

		/// <summary>
		/// Writes facets 1 to 8 in that order, and ParseBinaryStream depends on exactly this order.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {
			try {
                facet1.ToBinaryStream(writer);
			    facet2.ToBinaryStream(writer);
			    facet3.ToBinaryStream(writer);
			    facet4.ToBinaryStream(writer);
			    facet5.ToBinaryStream(writer);
			    facet6.ToBinaryStream(writer);
			    facet7.ToBinaryStream(writer);
			    facet8.ToBinaryStream(writer);
            }
			catch (Exception) {
                // The catch rethrows the exception unchanged, keeping its original stack trace.
                throw;
            }
		}
		
		/// <summary>
		/// Reads the facets back in the same order ToBinaryStream writes them.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count) {
			try {
                Globals.UnPack(reader, out facet1);
			    Globals.UnPack(reader, out facet2);
			    Globals.UnPack(reader, out facet3);
			    Globals.UnPack(reader, out facet4);
			    Globals.UnPack(reader, out facet5);
			    Globals.UnPack(reader, out facet6);
			    Globals.UnPack(reader, out facet7);
			    Globals.UnPack(reader, out facet8);
                // Parsed becomes Ok only after all eight facets have been read.
                this.Parsed = ParsedStatus.Ok;
            }
			catch (Exception) {
                // On any failure Parsed is set to Concurrent and the exception is rethrown; facets
                // read before the failing one already hold their new values.
                this.Parsed = ParsedStatus.Concurrent;
				throw;
			}
		}
	}
}
