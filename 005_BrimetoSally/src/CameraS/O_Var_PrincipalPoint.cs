/*
 * Represents device variable 6915, an array of PrincipalPoint values, marked Obsolete so any use
 * draws a compiler warning. Instead of a Func_Id it has a Variable_Id and a Category, and it
 * defines value equality: Equals compares the wrapped TArray, the == and != operators route
 * through Equals, and GetHashCode is constant. The array is written and read as one TArray through
 * its own ToBinaryStream and Globals.UnPack.
 */
namespace Brimeto.Sally.CameraS
{
    [System.ComponentModel.Description("")]
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    [System.Obsolete]
    [Brimeto.Types.Variable]
    public class O_Var_PrincipalPoint : Brimeto.Types.Devices.VariableType
    {
        public const ushort VariableId = 6915;

        /// <summary>
        /// The storage is a TArray; the PrincipalPoint property exposes it as a plain array through
        /// TArray's explicit conversions in both directions.
        /// </summary>
        private Brimeto.Types.TArray<PrincipalPoint> principalPoint;
        /// <summary>
        /// Create an instance with default initialized fields
        /// </summary>
        public O_Var_PrincipalPoint()
        {
            this.principalPoint = new Brimeto.Types.TArray<PrincipalPoint>();
        }

        /// <summary>
        /// Create an instance with  initialized fields
        /// </summary>
        public O_Var_PrincipalPoint(Brimeto.Types.TArray<PrincipalPoint> principalPoint)
        {
            this.principalPoint = principalPoint;
        }

        [System.ComponentModel.Description("")]
        public PrincipalPoint[] PrincipalPoint { get { return (PrincipalPoint[])this.principalPoint; } set { this.principalPoint = (Brimeto.Types.TArray<PrincipalPoint>)value; } }

        /// <summary>
        /// Must match the VariableId constant above.
        /// </summary>
        public override ushort Variable_Id { get { return 6915; } }
        public override ushort Category { get { return 1; } }
        public override byte Func_InterfaceId { get { return 27; } }

        /// <summary>
        /// Every instance returns 0, so equal instances always share a hash code and hashing always
        /// falls through to Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an object of exactly this type takes the element comparison; a derived type or
            // any other object goes to base.Equals.
            if (obj.GetType() == typeof(O_Var_PrincipalPoint))
            {
                O_Var_PrincipalPoint tObj = (O_Var_PrincipalPoint)obj;
                if (!this.principalPoint.Equals(tObj.principalPoint))
                    return false;
                return true;
            }
            return base.Equals(obj);
        }
        public static bool operator==(O_Var_PrincipalPoint a, O_Var_PrincipalPoint b)
        {
            // Both null gives true and a null left operand gives false; otherwise a.Equals(b)
            // decides, which also returns false when only b is null. For example, x == null with x
            // set calls x.Equals(null) and yields false.
            if (((object)a == null) && ((object)b == null))
                return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }
        public static bool operator!=(O_Var_PrincipalPoint a, O_Var_PrincipalPoint b)
        {
            return !(a == b);
        }

        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                this.principalPoint.ToBinaryStream(writer);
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
                Brimeto.Types.Globals.UnPack(reader, out this.principalPoint);
                this.Parsed = Brimeto.Types.ParsedStatus.Pass;
            }
            catch (System.Exception)
            {
                this.Parsed = Brimeto.Types.ParsedStatus.Fail;
                throw;
            }
        }
    } // End class O_Var_PrincipalPoint
} // End namespace Brimeto.Sally.CameraS
