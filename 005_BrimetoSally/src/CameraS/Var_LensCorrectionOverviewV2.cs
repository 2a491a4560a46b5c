/*
 * Holds lens shading correction settings for the overview camera as device variable 6984, with one
 * LensShadingChannelSettings each for the red, green and blue channels. ToBinaryStream writes the
 * channels in red, green, blue order, and ParseBinaryStream reads them back in that same order, so
 * the two methods must change together. Equals compares the three channels pair by pair. The
 * inherited Parsed status shows whether the last parse completed or failed.
 */
namespace Brimeto.Sally.CameraS
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Devices = Brimeto.Types.Devices;
    using Globals = Brimeto.Types.Globals;

    /// This is the Var class for exchanging ALL LensShadingChannelSettings
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable()]
    [Description("Lens Shading Correction for OverviewCamera")]
    public class Var_LensCorrectionOverviewV2 : Devices.VariableType
    {
        
        public const ushort VariableId = 6984;
        
        /// <summary>
        /// The three channel fields are serialized in declaration order: red, green, blue.
        /// </summary>
        private LensShadingChannelSettings red;
        
        private LensShadingChannelSettings green;
        
        private LensShadingChannelSettings blue;
        
        /// <summary>
        /// Gives each channel a new instance, so Equals and ToBinaryStream have objects to call on
        /// for a freshly built variable.
        /// </summary>
        public Var_LensCorrectionOverviewV2()
        {
            this.red = new LensShadingChannelSettings();
            this.green = new LensShadingChannelSettings();
            this.blue = new LensShadingChannelSettings();
        }
        
        /// <summary>
        /// Stores the three channel objects exactly as given, with no null check.
        /// </summary>
        public Var_LensCorrectionOverviewV2(LensShadingChannelSettings red, LensShadingChannelSettings green, LensShadingChannelSettings blue)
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
        
        /// Unique Variable Id
        public override ushort Variable_Id
        {
            get
            {
                return Brimeto.Sally.CameraS.Var_LensCorrectionOverviewV2.VariableId;
            }
        }
        
        /// Category - default is conf
        public override ushort Category
        {
            get
            {
                // Bit value 1, the same as the white balance variable. The zoom level variable
                // returns 1 << 1.
                return 1 << 0;
            }
        }
        
        /// Used to disambiguate overloaded ToBinaryStream etc
        public override byte Func_InterfaceId
        {
            get
            {
                // The same interface id, 27, is returned by every variable class in this
                // namespace.
                return 27;
            }
        }
        
        public override int GetHashCode()
        {
            // Returns a constant for every instance, which stays consistent with Equals whatever
            // the channel contents are.
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // Only an exact Var_LensCorrectionOverviewV2 gets the channel comparison. Any other
            // type, a derived one included, goes to base.Equals.
            if ((obj.GetType() == typeof(Var_LensCorrectionOverviewV2)))
            {
                Var_LensCorrectionOverviewV2 compare = ((Var_LensCorrectionOverviewV2)(obj));
                // Checks red, then green, then blue, and returns false at the first channel that
                // differs.
                if ((this.red.Equals(compare.red) == false))
                {
                    return false;
                }
                if ((this.green.Equals(compare.green) == false))
                {
                    return false;
                }
                if ((this.blue.Equals(compare.blue) == false))
                {
                    return false;
                }
                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }
        
        public static bool operator ==(Var_LensCorrectionOverviewV2 a, Var_LensCorrectionOverviewV2 b)
        {
            // Two nulls compare equal, and a null left side never equals a non-null right side.
            // For a non-null left side with a null right side, Equals returns false at its first
            // check.
            if (((object)(a) == null) 
                        && ((object)(b) == null))
            {
                return true;
            }
            if ((object)(a) == null)
            {
                return false;
            }
            return a.Equals(((object)(b)));
        }
        
        public static bool operator !=(Var_LensCorrectionOverviewV2 a, Var_LensCorrectionOverviewV2 b)
        {
            return (a == b) == false;
        }
        
        /// Maps this variable to a byte sequence
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // This order defines the byte layout: red, then green, then blue, each in the
                // channel type's own encoding.
                this.red.ToBinaryStream(writer);
                this.green.ToBinaryStream(writer);
                this.blue.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// Parses teh binary data in the reader and loads this data object with it.
        /// the number of elements in the Reader
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // The reads must follow the write order exactly. If reading green throws, red
                // already holds its newly parsed value and blue keeps its old one.
                Globals.UnPack<LensShadingChannelSettings>(reader, out this.red);
                Globals.UnPack<LensShadingChannelSettings>(reader, out this.green);
                Globals.UnPack<LensShadingChannelSettings>(reader, out this.blue);
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Marks Error and rethrows. Any channel read before the failure stays updated.
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
