using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Sally.AngleTest
{
    /// <summary>
    /// Threshold to detect a pulse on the coarse line for Vertical sensor 2.
    /// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Threshold to detect a pulse on the coarse line for Vertical sensor 2.")]
	public class PeakThresholdVert2: Brimeto.Types.Devices.VariableType
    {
        /// <summary>
        /// The Id of the variable.
        /// </summary>
        public const ushort VariableId = 788;

        /// <summary>
        /// Threshold to detect a pulse on the coarse line for Vertical sensor 2.
        /// </summary>
        private TU8 value;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PeakThresholdVert2()
        {
            // Uses the parameterless TU8 constructor, while the tilt correction variables pass an
            // explicit 0 to TU32.
            value = new TU8();
        }

        /// <summary>
        /// Constuctor initializing all fields.
        /// </summary>
        public PeakThresholdVert2(TU8 value)
        {
            this.value = value;
        }

        [Description("")]
        public TU8 Value
        {
            get { return value; }
            set { this.value = value; }
        }

		/// <summary>
		/// Returns 788.
		/// </summary>
		public override ushort Variable_Id
		{
            // Must stay equal to VariableId; this literal is not tied to the constant, so changing
            // one means changing both.
            get { return 788; }
		}
        
        /// <summary>
		/// Returns 1.
		/// </summary>
		public override ushort Category
		{
            get { return 1; }
		}

        /// <summary>
		/// Returns 12.
		/// </summary>
		public override byte Func_InterfaceId
		{
            // Category 1 and interface 12 are shared by every angle-test variable here, so only
            // Variable_Id tells them apart.
            get { return 12; }
		}

		/// <summary>
		/// GetHashCode.
		/// </summary>
		public override int GetHashCode()                      // Default hashcode
		{
			// Every instance hashes to 0, so equal instances always share a hash code whatever
			// Value holds; hashed collections then depend on Equals alone.
			return 0;
		}

		/// <summary>
		/// Determines whether two PeakThresholdVert2 instances are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			/* Check for null values and compare run-time types. */
			if (obj == null) return false;
			else if (obj.GetType() == typeof(PeakThresholdVert2))
			{
				// Only an exact PeakThresholdVert2 runtime type gets a value comparison; a derived
				// instance falls through to base.Equals.
				PeakThresholdVert2 p = (PeakThresholdVert2)obj;

				if (!value.Equals(p.value)) return false;
				else return true;
			}
			else return base.Equals(obj);
		}
  
		/// <summary>
		/// Determines if two PeakThresholdVert2 objects have the same value.
		/// </summary>
		public static bool operator == (PeakThresholdVert2 a, PeakThresholdVert2 b)
		{
			// The object casts stop these null checks from calling this operator again. A non-null
			// left side passes a null right side on to Equals, which returns false.
			if (((object)a == null) && ((object)b == null)) return true;
			else if ((object)a == null) return false;
			else return a.Equals(b);
		}

		/// <summary>
		/// Determines if two PeakThresholdVert2 objects do not have the same value.
		/// </summary>
		public static bool operator != (PeakThresholdVert2 a, PeakThresholdVert2 b)
		{
			return !(a == b);
		}        
		
		/// <summary>
		/// Serializes an instance.
        /// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				value.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Deserializes an instance.
        /// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// count is not used here; how many bytes are read is left to UnPack for TU8.
				Globals.UnPack(reader, out value);
				Parsed = ParsedStatus.Ok;
			}
			catch (Exception)
			{
				// The status is set before the rethrow so a caller still sees Error after catching
				// the exception.
				Parsed = ParsedStatus.Error;
				throw;
			}
		}
    }
}
