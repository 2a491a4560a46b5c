/*
 * Holds lens shading correction for the measure camera as three LensShadingChannelSettings values,
 * one per color channel, and moves them to and from a binary stream. A new instance gets a
 * default-constructed settings object for each channel. ToBinaryStream writes red, green, then
 * blue, and ParseBinaryStream reads them back in that order, so the two must change together.
 * Equality compares the three channels, and the overridden identifiers tell the VariableType base
 * which variable this is.
 */
namespace Brimeto.Sally.CameraS
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Brimeto.Types.Devices;

    [Description("Lens Shading Correction for MeasureCamera"), TypeConverter(typeof(ExpandableObjectConverter)), VariableAttribute]
    public class Var_LensCorrectionMeasureV2 : VariableType
    {
        /// <summary>
        /// Variable_Id returns the same 0x1B47, so the two must be changed together.
        /// </summary>
        public const ushort VariableId = 0x1B47;
        private LensShadingChannelSettings red;
        private LensShadingChannelSettings green;
        private LensShadingChannelSettings blue;

        /// <summary>
        /// Gives each channel its own default-constructed settings object, so no channel field
        /// starts out null.
        /// </summary>
        public Var_LensCorrectionMeasureV2()
        {
            this.red = new LensShadingChannelSettings();
            this.green = new LensShadingChannelSettings();
            this.blue = new LensShadingChannelSettings();
        }

        /// <summary>
        /// Stores the three arguments as given, in the red, green, blue order the stream layout
        /// uses.
        /// </summary>
        public Var_LensCorrectionMeasureV2(LensShadingChannelSettings red, LensShadingChannelSettings green, LensShadingChannelSettings blue)
        {
            this.red = red;
            this.green = green;
            this.blue = blue;
        }

        [Description("Red channel settings")]
        public LensShadingChannelSettings Red
        {
            get
            {
                return this.red;
            }
            set
            {
                this.red = value;
            }
        }

        [Description("Green shading settings")]
        public LensShadingChannelSettings Green
        {
            get
            {
                return this.green;
            }
            set
            {
                this.green = value;
            }
        }

        [Description("Blue shading settings")]
        public LensShadingChannelSettings Blue
        {
            get
            {
                return this.blue;
            }
            set
            {
                this.blue = value;
            }
        }

        public override ushort Variable_Id
        {
            get
            {
                return 0x1B47;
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
        /// Fixed at 0x1B, the high byte of Variable_Id 0x1B47.
        /// </summary>
        public override byte Func_InterfaceId
        {
            get
            {
                return 0x1B;
            }
        }

        /// <summary>
        /// Returns 0 for every instance, so objects that Equals treats as equal always hash alike,
        /// even after a channel is replaced.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Only an object of exactly this type gets the channel comparison, which calls each
        /// channel's own Equals and stops at the first mismatch; any other type is passed to
        /// base.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() == typeof(Var_LensCorrectionMeasureV2))
            {
                Var_LensCorrectionMeasureV2 tv_lenscorrectionmeasurev = (Var_LensCorrectionMeasureV2) obj;
                if (!this.red.Equals(tv_lenscorrectionmeasurev.red))
                {
                    return false;
                }
                if (!this.green.Equals(tv_lenscorrectionmeasurev.green))
                {
                    return false;
                }
                if (!this.blue.Equals(tv_lenscorrectionmeasurev.blue))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(obj);
        }

        /// <summary>
        /// Casting to object keeps the null checks from recursing into this operator; two nulls are
        /// equal, a null left side is unequal to a non-null right, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(Var_LensCorrectionMeasureV2 a, Var_LensCorrectionMeasureV2 b)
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

        public static bool operator !=(Var_LensCorrectionMeasureV2 a, Var_LensCorrectionMeasureV2 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Each channel serializes itself in red, green, blue order, the layout ParseBinaryStream
        /// expects.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.red.ToBinaryStream(writer);
                this.green.ToBinaryStream(writer);
                this.blue.ToBinaryStream(writer);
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
                Globals.UnPack<LensShadingChannelSettings>(reader, out this.red);
                Globals.UnPack<LensShadingChannelSettings>(reader, out this.green);
                Globals.UnPack<LensShadingChannelSettings>(reader, out this.blue);
                // Reached only after all three channels are read, so Ok means every channel was
                // replaced.
                base.Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // On failure the status becomes ParseFailed and the exception is rethrown;
                // channels read before the failure keep their new values.
                base.Parsed = ParsedStatus.ParseFailed;
                throw;
            }
        }
    }
}
