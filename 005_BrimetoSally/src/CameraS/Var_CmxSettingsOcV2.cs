/*
 * Holds the overview camera's color correction as a 3x3 matrix of nine TD64 coefficients, named
 * a11 to a33 by row and column, and converts it to and from a binary stream. A new instance starts
 * as the identity matrix, and each property gets or replaces a single coefficient. ToBinaryStream
 * and ParseBinaryStream share one fixed row-order layout, so any change to one must be mirrored in
 * the other. Equality covers all nine coefficients, and the overridden identifiers tell the
 * VariableType base which variable this object is.
 */
namespace Brimeto.Sally.CameraS
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [TypeConverter(typeof(ExpandableObjectConverter)), VariableAttribute, Description("Color Correction Coefficents for OverviewCamera, A 3*3 matrix with values between -4.0 and 3.99. Default values is \"no correction\"")]
    public class Var_CmxSettingsOcV2 : VariableType
    {
        /// <summary>
        /// Variable_Id returns this same 0x1B44; keep the constant and the property in step.
        /// </summary>
        public const ushort VariableId = 0x1B44;
        /// <summary>
        /// First of nine coefficients; the digits name row then column, so a23 is row 2, column 3,
        /// the sixth value in the stream.
        /// </summary>
        private TD64 a11;
        private TD64 a12;
        private TD64 a13;
        private TD64 a21;
        private TD64 a22;
        private TD64 a23;
        private TD64 a31;
        private TD64 a32;
        private TD64 a33;

        /// <summary>
        /// Builds the identity matrix, 1.0 on the diagonal a11, a22, a33 and 0.0 in the other six
        /// places, matching the "no correction" default in the class description.
        /// </summary>
        public Var_CmxSettingsOcV2()
        {
            this.a11 = new TD64(1.0);
            this.a12 = new TD64(0.0);
            this.a13 = new TD64(0.0);
            this.a21 = new TD64(0.0);
            this.a22 = new TD64(1.0);
            this.a23 = new TD64(0.0);
            this.a31 = new TD64(0.0);
            this.a32 = new TD64(0.0);
            this.a33 = new TD64(1.0);
        }

        /// <summary>
        /// Arguments follow the same row order as the stream layout and are stored as given,
        /// without any range check.
        /// </summary>
        public Var_CmxSettingsOcV2(TD64 a11, TD64 a12, TD64 a13, TD64 a21, TD64 a22, TD64 a23, TD64 a31, TD64 a32, TD64 a33)
        {
            this.a11 = a11;
            this.a12 = a12;
            this.a13 = a13;
            this.a21 = a21;
            this.a22 = a22;
            this.a23 = a23;
            this.a31 = a31;
            this.a32 = a32;
            this.a33 = a33;
        }

        /// <summary>
        /// The setter, like those of the other eight coefficients, keeps whatever TD64 it receives;
        /// the -4.0 to 3.99 range in the Description is not checked here.
        /// </summary>
        [Description("Coefficent 1, value between -4.0 and 3.99")]
        public TD64 A11
        {
            get
            {
                return this.a11;
            }
            set
            {
                this.a11 = value;
            }
        }

        [Description("Coefficent 2, value between -4.0 and 3.99")]
        public TD64 A12
        {
            get
            {
                return this.a12;
            }
            set
            {
                this.a12 = value;
            }
        }

        [Description("Coefficent 3, value between -4.0 and 3.99")]
        public TD64 A13
        {
            get
            {
                return this.a13;
            }
            set
            {
                this.a13 = value;
            }
        }

        [Description("Coefficent 4, value between -4.0 and 3.99")]
        public TD64 A21
        {
            get
            {
                return this.a21;
            }
            set
            {
                this.a21 = value;
            }
        }

        [Description("Coefficent 5, value between -4.0 and 3.99")]
        public TD64 A22
        {
            get
            {
                return this.a22;
            }
            set
            {
                this.a22 = value;
            }
        }

        [Description("Coefficent 6, value between -4.0 and 3.99")]
        public TD64 A23
        {
            get
            {
                return this.a23;
            }
            set
            {
                this.a23 = value;
            }
        }

        [Description("Coefficent 7, value between -4.0 and 3.99")]
        public TD64 A31
        {
            get
            {
                return this.a31;
            }
            set
            {
                this.a31 = value;
            }
        }

        [Description("Coefficent 8, value between -4.0 and 3.99")]
        public TD64 A32
        {
            get
            {
                return this.a32;
            }
            set
            {
                this.a32 = value;
            }
        }

        [Description("Coefficent 9, value between -4.0 and 3.99")]
        public TD64 A33
        {
            get
            {
                return this.a33;
            }
            set
            {
                this.a33 = value;
            }
        }

        public override ushort Variable_Id
        {
            get
            {
                return 0x1B44;
            }
        }

        public override ushort Category
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Constant 0x1B, equal to the high byte of Variable_Id 0x1B44.
        /// </summary>
        public override byte Func_InterfaceId
        {
            get
            {
                return 0x1B;
            }
        }

        /// <summary>
        /// Always 0, so any two instances that Equals treats as equal hash alike, whatever their
        /// coefficients are.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Walks the nine coefficients in row order and stops with false at the first one that
        /// differs.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The exact-type test sends subclasses and unrelated types to base.Equals instead of
            // the coefficient comparison.
            if (obj.GetType() == typeof(Var_CmxSettingsOcV2))
            {
                Var_CmxSettingsOcV2 tv_cmxsettingsocv = (Var_CmxSettingsOcV2) obj;
                if (!this.a11.Equals(tv_cmxsettingsocv.a11))
                {
                    return false;
                }
                if (!this.a12.Equals(tv_cmxsettingsocv.a12))
                {
                    return false;
                }
                if (!this.a13.Equals(tv_cmxsettingsocv.a13))
                {
                    return false;
                }
                if (!this.a21.Equals(tv_cmxsettingsocv.a21))
                {
                    return false;
                }
                if (!this.a22.Equals(tv_cmxsettingsocv.a22))
                {
                    return false;
                }
                if (!this.a23.Equals(tv_cmxsettingsocv.a23))
                {
                    return false;
                }
                if (!this.a31.Equals(tv_cmxsettingsocv.a31))
                {
                    return false;
                }
                if (!this.a32.Equals(tv_cmxsettingsocv.a32))
                {
                    return false;
                }
                if (!this.a33.Equals(tv_cmxsettingsocv.a33))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// The object casts compare references, so this operator is not re-entered. Both null gives
        /// true, only the left null gives false, and any other case goes to Equals, which yields
        /// false when the right side is null.
        /// </summary>
        public static bool operator ==(Var_CmxSettingsOcV2 a, Var_CmxSettingsOcV2 b)
        {
            if (((object) a == null) && ((object) b == null))
            {
                return true;
            }
            if ((object) a == null)
            {
                return false;
            }
            return a.Equals(b);
        }

        public static bool operator !=(Var_CmxSettingsOcV2 a, Var_CmxSettingsOcV2 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// The nine writes define the binary layout; reordering them breaks ParseBinaryStream,
        /// which reads in the same row order.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.a11.ToBinaryStream(writer);
                this.a12.ToBinaryStream(writer);
                this.a13.ToBinaryStream(writer);
                this.a21.ToBinaryStream(writer);
                this.a22.ToBinaryStream(writer);
                this.a23.ToBinaryStream(writer);
                this.a31.ToBinaryStream(writer);
                this.a32.ToBinaryStream(writer);
                this.a33.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack<TD64>(reader, out this.a11);
                Globals.UnPack<TD64>(reader, out this.a12);
                Globals.UnPack<TD64>(reader, out this.a13);
                Globals.UnPack<TD64>(reader, out this.a21);
                Globals.UnPack<TD64>(reader, out this.a22);
                Globals.UnPack<TD64>(reader, out this.a23);
                Globals.UnPack<TD64>(reader, out this.a31);
                Globals.UnPack<TD64>(reader, out this.a32);
                Globals.UnPack<TD64>(reader, out this.a33);
                // Set only once all nine reads succeed, so Ok always means every coefficient came
                // from the stream.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // A failed read marks the object ParseFailed and rethrows; coefficients already
                // read stay overwritten while the rest keep their earlier values.
                base.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
}
