using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.LaserPointerInternal
{
	/// <summary>
	/// Structure for the laser's threshold and slope coefficients
	/// </summary>
	[Data()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class LaserPointerCoefficients : DeviceValueType
	{
		/// <summary>
		/// The Type Id for the LaserPointerCoefficients structure
		/// </summary>
		public const ushort TypeId = 14081;
		
		#region Fields & Props
		#region thresholdCoefficient_C0

		// Field
		private TD64 thresholdCoefficient_C0;

		/// <summary>
		/// Threshold Coefficient C0
		/// </summary>
		[Description("Threshold Coefficient C0")]
		public TD64 ThresholdCoefficient_C0 {
			get { return this.thresholdCoefficient_C0; }
			set {
				this.thresholdCoefficient_C0 = value;
			}
		}
		#endregion
		
		#region thresholdCoefficient_C1

		// Field
		private TD64 thresholdCoefficient_C1;

		/// <summary>
		/// Threshold Coefficient C1
		/// </summary>
		[Description("Threshold Coefficient C1")]
		public TD64 ThresholdCoefficient_C1 {
			get { return this.thresholdCoefficient_C1; }
			set {
				this.thresholdCoefficient_C1 = value;
			}
		}
		#endregion
		
		#region thresholdCoefficient_C2

		// Field
		private TD64 thresholdCoefficient_C2;

		/// <summary>
		/// Threshold Coefficient C2
		/// </summary>
		[Description("Threshold Coefficient C2")]
		public TD64 ThresholdCoefficient_C2 {
			get { return this.thresholdCoefficient_C2; }
			set {
				this.thresholdCoefficient_C2 = value;
			}
		}
		#endregion
		
		#region slopeCoefficient_C0

		// Field
		private TD64 slopeCoefficient_C0;

		/// <summary>
		/// Slope Coefficient C0
		/// </summary>
		[Description("Slope Coefficient C0")]
		public TD64 SlopeCoefficient_C0 {
			get { return this.slopeCoefficient_C0; }
			set {
				this.slopeCoefficient_C0 = value;
			}
		}
		#endregion
		
		#region slopeCoefficient_C1

		// Field
		private TD64 slopeCoefficient_C1;

		/// <summary>
		/// Slope Coefficient C1
		/// </summary>
		[Description("Slope Coefficient C1")]
		public TD64 SlopeCoefficient_C1 {
			get { return this.slopeCoefficient_C1; }
			set {
				this.slopeCoefficient_C1 = value;
			}
		}
		#endregion
		
		#region slopeCoefficient_C2

		// Field
		private TD64 slopeCoefficient_C2;

		/// <summary>
		/// Slope Coefficient C2
		/// </summary>
		[Description("Slope Coefficient C2")]
		public TD64 SlopeCoefficient_C2 {
			get { return this.slopeCoefficient_C2; }
			set {
				this.slopeCoefficient_C2 = value;
			}
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Constructor
		/// </summary>
		public LaserPointerCoefficients() :
			base()
		{
			// A fresh instance holds zero for every coefficient, so ToBinaryStream can write it
			// without any setter being called first.
			this.thresholdCoefficient_C0 = new TD64(0);
			this.thresholdCoefficient_C1 = new TD64(0);
			this.thresholdCoefficient_C2 = new TD64(0);
			this.slopeCoefficient_C0 = new TD64(0);
			this.slopeCoefficient_C1 = new TD64(0);
			this.slopeCoefficient_C2 = new TD64(0);
		}
		
		/// <summary>
		/// Constructor with all fields
		/// </summary>
		public LaserPointerCoefficients(TD64 thresholdCoefficient_C0, TD64 thresholdCoefficient_C1, TD64 thresholdCoefficient_C2, TD64 slopeCoefficient_C0, TD64 slopeCoefficient_C1, TD64 slopeCoefficient_C2)
        {
			// Arguments are stored as given, in the same order they are written to the stream.
			this.thresholdCoefficient_C0 = thresholdCoefficient_C0;
			this.thresholdCoefficient_C1 = thresholdCoefficient_C1;
			this.thresholdCoefficient_C2 = thresholdCoefficient_C2;
			this.slopeCoefficient_C0 = slopeCoefficient_C0;
			this.slopeCoefficient_C1 = slopeCoefficient_C1;
			this.slopeCoefficient_C2 = slopeCoefficient_C2;
        }
		
		/// <summary>
		/// Type Id for the LaserPointerCoefficients type.
		/// </summary>
		public override ushort Type_Id { get { return LaserPointerCoefficients.TypeId; } }

		/// <summary>
		/// Overloads the standard Object.GetHashCode function
		/// </summary>
		/// <returns>
		/// A <see cref="System.Int32 : int"/>
		/// </returns>
		public override int GetHashCode()
		{
			// Every instance hashes to 0. This stays consistent with the field-wise Equals below
			// even when a setter changes a coefficient after the instance has been placed in a
			// hashed collection. Lookups then compare with Equals against every stored instance.
			return 0;
		}
		
		/// <summary>
		/// Overloads the standard Object.Equals function
		/// </summary>
		/// <param name="obj">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <returns>
		/// A <see cref="System.Boolean : bool"/>
		/// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
			
            // The types must match exactly. An instance of a subclass is not compared field by
            // field but is passed to base.Equals.
            if (obj.GetType() == typeof(LaserPointerCoefficients)) {
				LaserPointerCoefficients val = (LaserPointerCoefficients) obj;
				// Coefficients are compared in wire order, and the first mismatch returns false.
				// Each comparison uses TD64.Equals.
				if (!this.thresholdCoefficient_C0.Equals(val.thresholdCoefficient_C0)) {
					return false;
				}
				if (!this.thresholdCoefficient_C1.Equals(val.thresholdCoefficient_C1)) {
					return false;
				}
				if (!this.thresholdCoefficient_C2.Equals(val.thresholdCoefficient_C2)) {
					return false;
				}
				if (!this.slopeCoefficient_C0.Equals(val.slopeCoefficient_C0)) {
					return false;
				}
				if (!this.slopeCoefficient_C1.Equals(val.slopeCoefficient_C1)) {
					return false;
				}
				if (!this.slopeCoefficient_C2.Equals(val.slopeCoefficient_C2)) {
					return false;
				}
				return true;
            }else return base.Equals(obj);
        }

        /// <summary>
        /// Tests to see if 2 LaserPointerCoefficients are equal.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator==(LaserPointerCoefficients a, LaserPointerCoefficients b)
        {
            // The casts to object keep these checks from calling this operator again. Two nulls
            // are equal, and a null left side against a non-null right side is unequal. A non-null
            // left side against null reaches Equals, which returns false.
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null)  return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Tests to see if 2 LaserPointerCoefficients are not equal.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator!=(LaserPointerCoefficients a, LaserPointerCoefficients b)
        {
            // This is defined through ==, so the two operators always give opposite results.
            return !(a == b);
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
				// The wire layout is the three threshold coefficients C0, C1, C2, followed by the
				// three slope coefficients C0, C1, C2. ParseBinaryStream must read the same six
				// values in the same order.
				thresholdCoefficient_C0.ToBinaryStream(writer);
				thresholdCoefficient_C1.ToBinaryStream(writer);
				thresholdCoefficient_C2.ToBinaryStream(writer);
				slopeCoefficient_C0.ToBinaryStream(writer);
				slopeCoefficient_C1.ToBinaryStream(writer);
				slopeCoefficient_C2.ToBinaryStream(writer);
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
				// count is not consulted. Exactly six TD64 values are unpacked.
				Globals.UnPack(reader, out this.thresholdCoefficient_C0);
				Globals.UnPack(reader, out this.thresholdCoefficient_C1);
				Globals.UnPack(reader, out this.thresholdCoefficient_C2);
				Globals.UnPack(reader, out this.slopeCoefficient_C0);
				Globals.UnPack(reader, out this.slopeCoefficient_C1);
				Globals.UnPack(reader, out this.slopeCoefficient_C2);
				// This is reached only after all six values are read. On failure the status is
				// ParseFail and the exception is rethrown, and coefficients already unpacked keep
				// their new values.
				Parsed = ParsedStatus.OK;
			} catch (Exception) {
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}
		
	}
}
