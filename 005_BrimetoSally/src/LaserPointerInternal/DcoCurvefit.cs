using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Sally.LaserPointerInternal
{
	[Data()]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class DcoCurvefit : DeviceValueType
	{
		/// <summary>
		/// The Type Id for the DcoCurvefit structure
		/// </summary>
		public const ushort TypeId = 14083;
		
		#region Fields & Props
		#region averageWeighted

		// Field
		private TD64 averageWeighted;

		[Description(null)]
		public TD64 AverageWeighted {
			get { return this.averageWeighted; }
			set {
				this.averageWeighted = value;
			}
		}
		#endregion
		
		#region averageLinear

		// Field
		private TD64 averageLinear;

		[Description(null)]
		public TD64 AverageLinear {
			get { return this.averageLinear; }
			set {
				this.averageLinear = value;
			}
		}
		#endregion
		
		#region lowPowerLinear

		// Field
		private TD64 lowPowerLinear;

		[Description(null)]
		public TD64 LowPowerLinear {
			get { return this.lowPowerLinear; }
			set {
				this.lowPowerLinear = value;
			}
		}
		#endregion
		
		#region highPowerLinear

		// Field
		private TD64 highPowerLinear;

		[Description(null)]
		public TD64 HighPowerLinear {
			get { return this.highPowerLinear; }
			set {
				this.highPowerLinear = value;
			}
		}
		#endregion
		#endregion
		
		/// <summary>
		/// Constructor
		/// </summary>
		public DcoCurvefit() :
			base()
		{
			// All four values start at zero, so a fresh instance can be written at once.
			this.averageWeighted = new TD64(0);
			this.averageLinear = new TD64(0);
			this.lowPowerLinear = new TD64(0);
			this.highPowerLinear = new TD64(0);
		}
		
		/// <summary>
		/// Constructor with all fields
		/// </summary>
		public DcoCurvefit(TD64 averageWeighted, TD64 averageLinear, TD64 lowPowerLinear, TD64 highPowerLinear)
        {
			// Arguments are stored as given, in wire order.
			this.averageWeighted = averageWeighted;
			this.averageLinear = averageLinear;
			this.lowPowerLinear = lowPowerLinear;
			this.highPowerLinear = highPowerLinear;
        }
		
		/// <summary>
		/// Type Id for the DcoCurvefit type.
		/// </summary>
		public override ushort Type_Id { get { return DcoCurvefit.TypeId; } }

		/// <summary>
		/// Overloads the standard Object.GetHashCode function
		/// </summary>
		/// <returns>
		/// A <see cref="System.Int32 : int"/>
		/// </returns>
		public override int GetHashCode()
		{
			// Every instance hashes to 0. This stays consistent with the field-wise Equals below
			// even after a setter changes a value.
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
			
            // The types must match exactly. A subclass instance goes to base.Equals and is not
            // compared field by field.
            if (obj.GetType() == typeof(DcoCurvefit)) {
				DcoCurvefit val = (DcoCurvefit) obj;
				// Fields are compared in wire order, and the first mismatch returns false.
				if (!this.averageWeighted.Equals(val.averageWeighted)) {
					return false;
				}
				if (!this.averageLinear.Equals(val.averageLinear)) {
					return false;
				}
				if (!this.lowPowerLinear.Equals(val.lowPowerLinear)) {
					return false;
				}
				if (!this.highPowerLinear.Equals(val.highPowerLinear)) {
					return false;
				}
				return true;
            }else return base.Equals(obj);
        }

        /// <summary>
        /// Tests to see if 2 DcoCurvefit are equal.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator==(DcoCurvefit a, DcoCurvefit b)
        {
            // Two nulls are equal, and a null left side against a non-null right side is not. A
            // non-null left side against null reaches Equals, which returns false. The casts to
            // object keep these checks from re-entering this operator.
            if ((object)a == null && (object)b == null) return true;
            if ((object)a == null)  return false;
            return a.Equals(b);
        }

        /// <summary>
        /// Tests to see if 2 DcoCurvefit are not equal.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator!=(DcoCurvefit a, DcoCurvefit b)
        {
            // This is built on ==, so the two operators always give opposite results.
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
				// The wire order is averageWeighted, averageLinear, lowPowerLinear,
				// highPowerLinear. ParseBinaryStream reads in the same order, and reordering only
				// one side hands values to the wrong fields.
				averageWeighted.ToBinaryStream(writer);
				averageLinear.ToBinaryStream(writer);
				lowPowerLinear.ToBinaryStream(writer);
				highPowerLinear.ToBinaryStream(writer);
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
				// count is not consulted. Exactly four TD64 values are unpacked.
				Globals.UnPack(reader, out this.averageWeighted);
				Globals.UnPack(reader, out this.averageLinear);
				Globals.UnPack(reader, out this.lowPowerLinear);
				Globals.UnPack(reader, out this.highPowerLinear);
				// This is reached only when all four values were read. On failure the status is
				// ParseFail, the exception is rethrown, and values already unpacked stay in place.
				Parsed = ParsedStatus.OK;
			} catch (Exception) {
				Parsed = ParsedStatus.ParseFail;
				throw;
			}
		}
		
	}
}
