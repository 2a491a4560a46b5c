using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.LaserPointerInternal
{
	[Data()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class DcoCoefficients : DeviceValueType
	{
		/// <summary>
		/// The Type Id for the DcoCoefficients structure
		/// </summary>
		public const ushort TypeId = 14082;
		
		#region Fields & Props
		#region vbl_0

		// Field
		private TD64 vbl_0;

		[Description(null)]
		public TD64 Vbl_0 {
			get { return this.vbl_0; }
			set {
				this.vbl_0 = value;
			}
		}
		#endregion
		
		#region vbl_63

		// Field
		private TD64 vbl_63;

		[Description(null)]
		public TD64 Vbl_63 {
			get { return this.vbl_63; }
			set {
				this.vbl_63 = value;
			}
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Constructor
		/// </summary>
		public DcoCoefficients() :
			base()
		{
			// Both values start at zero, so a fresh instance can be written at once.
			this.vbl_0 = new TD64(0);
			this.vbl_63 = new TD64(0);
		}
		
		/// <summary>
		/// Constructor with all fields
		/// </summary>
		public DcoCoefficients(TD64 vbl_0, TD64 vbl_63)
        {
			// Arguments are stored as given, in wire order.
			this.vbl_0 = vbl_0;
			this.vbl_63 = vbl_63;
        }
		
		/// <summary>
		/// Type Id for the DcoCoefficients type.
		/// </summary>
		public override ushort Type_Id { get { return DcoCoefficients.TypeId; } }

		/// <summary>
		/// Overloads the standard Object.GetHashCode function
		/// </summary>
		/// <returns>
		/// A <see cref="System.Int32 : int"/>
		/// </returns>
		public override int GetHashCode()
		{
			// Every instance hashes to 0. This stays consistent with the field-wise Equals
			// whatever values Vbl_0 and Vbl_63 hold, even after a setter changes them.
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
			
            // The types must match exactly. A subclass instance goes to base.Equals instead of a
            // field comparison.
            if (obj.GetType() == typeof(DcoCoefficients)) {
				DcoCoefficients val = (DcoCoefficients) obj;
				if (!this.vbl_0.Equals(val.vbl_0)) {
					return false;
				}
				if (!this.vbl_63.Equals(val.vbl_63)) {
					return false;
				}
				return true;
            }else return base.Equals(obj);
        }

        /// <summary>
        /// Tests to see if 2 DcoCoefficients are equal.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator==(DcoCoefficients a, DcoCoefficients b)
        {
            // The casts to object keep these null checks from calling the operator again. A
            // non-null left side against null reaches Equals, which returns false.
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null)  return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Tests to see if 2 DcoCoefficients are not equal.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator!=(DcoCoefficients a, DcoCoefficients b)
        {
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
				// The wire order is vbl_0, then vbl_63. ParseBinaryStream reads in that order, so
				// both sides must change together.
				vbl_0.ToBinaryStream(writer);
				vbl_63.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out this.vbl_0);
				Globals.UnPack(reader, out this.vbl_63);
				// This is set only after both values are read. On failure ParseFail is set and the
				// exception is rethrown, and vbl_0 keeps any value already unpacked.
				Parsed = ParsedStatus.OK;
			} catch (Exception) {
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}
		
	}
}
