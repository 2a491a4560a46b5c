/*
 * Represents device variable 6914, an array of ImageSensorConfiguration entries in category 16,
 * marked Obsolete so uses raise a compiler warning. It follows the same pattern as
 * O_Var_PrincipalPoint: the array is kept as a TArray, exposed as a plain array through TArray's
 * explicit conversions, written and read as a single TArray, and compared by value through Equals
 * and the == and != operators. GetHashCode returns a constant, which keeps equal objects on equal
 * hashes.
 */
namespace Brimeto.Sally.CameraS
{
    [System.ComponentModel.Description("")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Obsolete]
    [Brimeto.Types.Variable]
    public class Var_ImageSensorConfiguration : Brimeto.Types.Devices.VariableType
    {
        public const ushort VariableId = 6914;

        /// <summary>
        /// Serialization and equality both work only on this one field, so it is the variable's
        /// entire state.
        /// </summary>
        private Brimeto.Types.TArray<ImageSensorConfiguration> imageSensorConfiguration;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public Var_ImageSensorConfiguration()
        {
            this.imageSensorConfiguration = new Brimeto.Types.TArray<ImageSensorConfiguration>();
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        public Var_ImageSensorConfiguration(Brimeto.Types.TArray<ImageSensorConfiguration> imageSensorConfiguration)
        {
            this.imageSensorConfiguration = imageSensorConfiguration;
        }

        [System.ComponentModel.Description("")]
        public ImageSensorConfiguration[] ImageSensorConfiguration { get { return (ImageSensorConfiguration[])this.imageSensorConfiguration; } set { this.imageSensorConfiguration = (Brimeto.Types.TArray<ImageSensorConfiguration>)value; } }

        /// <summary>
        /// Must stay equal to the VariableId constant; Category and Func_InterfaceId are fixed
        /// values for this variable.
        /// </summary>
        public override ushort Variable_Id { get { return 6914; } }
        public override ushort Category { get { return 16; } }
        public override byte Func_InterfaceId { get { return 27; } }

        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // The exact type test means a subclass instance never takes this branch, even if its
            // array matches; base.Equals handles it instead.
            if (obj.GetType() == typeof(Var_ImageSensorConfiguration))
            {
                Var_ImageSensorConfiguration tObj = (Var_ImageSensorConfiguration)obj;
                // Equality of two variables is whatever TArray.Equals reports for their arrays.
                if (!this.imageSensorConfiguration.Equals(tObj.imageSensorConfiguration))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator==(Var_ImageSensorConfiguration a, Var_ImageSensorConfiguration b)
        {
            // Both null is true and a null left operand alone is false. Otherwise Equals decides,
            // so a non-null a against a null b gives false through the null check in Equals.
            if (((object)a == null) && ((object)b == null))
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator!=(Var_ImageSensorConfiguration a, Var_ImageSensorConfiguration b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The TArray writes itself, and this class adds nothing around it.
                this.imageSensorConfiguration.ToBinaryStream(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // UnPack replaces the whole array and count is ignored. Parsed is set to Pass, or
                // to Fail before the exception is rethrown.
                Brimeto.Types.Globals.UnPack(reader, out this.imageSensorConfiguration);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class Var_ImageSensorConfiguration
} // End namespace Brimeto.Sally.CameraS
