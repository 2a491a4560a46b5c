using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types.Devices;
using Brimeto.Types;


namespace Brimeto.Sally.AngleTest
{
    /// <summary>
    /// Correction for tilted elev sensor.
    /// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Variable]
	[Description("Correction for tilted sensor.")]
	public class CorrTiltSensorVert1: VariableType
    {
        /// <summary>
        /// The Id of the variable.
        /// </summary>
        public const ushort VariableId = 796;

        /// <summary>
        /// Tilt correction for elevation angle (bar code unit)
        /// </summary>
        private TU32 value;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CorrTiltSensorVert1()
        {
            // Starts at an explicit 0, so an unset correction is sent as 0.
            value = new TU32(0);
        }

        /// <summary>
        /// Constuctor initializing all fields.
        /// </summary>
        public CorrTiltSensorVert1(TU32 value)
        {
            this.value = value;
        }

        [Description("Correction for tilted sensor.")]
        public TU32 Value
        {
            get { return value; }
            set { this.value = value; }
        }

		/// <summary>
		/// Returns 796.
		/// </summary>
		public override ushort Variable_Id
		{
            // Must stay equal to VariableId; this literal is not tied to the constant, so changing
            // one means changing both.
            get { return 796; }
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
			// Every instance hashes to 0, so equal instances always share a hash code; hashed
			// collections then depend on Equals alone.
			return 0;
		}

		/// <summary>
		/// Determines whether two CorrTiltSensorVert1 instances are equal.
		/// </summary>
		public override bool Equals(object obj)
		{
			/* Check for null values and compare run-time types. */
			if (obj == null) return false;
			else if (obj.GetType() == typeof(CorrTiltSensorVert1))
			{
				// Only an exact CorrTiltSensorVert1 runtime type gets a value comparison; a
				// derived instance falls through to base.Equals.
				CorrTiltSensorVert1 c = (CorrTiltSensorVert1)obj;

				if (!value.Equals(c.value)) return false;
				else return true;
			}
			else return base.Equals(obj);
		}
  
		/// <summary>
		/// Determines if two CorrTiltSensorVert1 objects have the same value.
		/// </summary>
		public static bool operator == (CorrTiltSensorVert1 a, CorrTiltSensorVert1 b)
		{
			// The object casts stop these null checks from calling this operator again. A non-null
			// left side passes a null right side on to Equals, which returns false.
			if (((object)a == null) && ((object)b == null)) return true;
			else if ((object)a == null) return false;
			else return a.Equals(b);
		}

		/// <summary>
		/// Determines if two CorrTiltSensorVert1 objects do not have the same value.
		/// </summary>
		public static bool operator != (CorrTiltSensorVert1 a, CorrTiltSensorVert1 b)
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
				// count is not used here; how many bytes are read is left to UnPack for TU32.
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
