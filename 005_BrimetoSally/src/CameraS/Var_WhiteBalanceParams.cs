/*
 * Holds white balance parameters as device variable 6986: a factor and an offset for the red
 * channel and for the blue channel, each stored as a TD64. The four values go on the wire in the
 * order redFactor, redOffset, blueFactor, blueOffset. ParseBinaryStream reads them back in that
 * order before marking the object Parsed. Equality compares all four values, and the == and !=
 * operators route through Equals with explicit null handling.
 */
namespace Brimeto.Sally.CameraS
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using Brimeto.Types;
    using Devices = Brimeto.Types.Devices;
    using Globals = Brimeto.Types.Globals;

    /// This is the Var class for exchanging ALL WhiteBalanceParams
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Variable()]
    [Description("Contains the White Balance parameters")]
    public class Var_WhiteBalanceParams : Devices.VariableType
    {
        
        public const ushort VariableId = 6986;
        
        /// <summary>
        /// There are only red and blue terms, each with a factor and an offset. No green value is
        /// held.
        /// </summary>
        private TD64 redFactor;
        
        private TD64 redOffset;
        
        private TD64 blueFactor;
        
        private TD64 blueOffset;
        
        /// <summary>
        /// Gives each of the four values a new TD64, so Equals and ToBinaryStream have an instance
        /// to call on.
        /// </summary>
        public Var_WhiteBalanceParams()
        {
            this.redFactor = new TD64();
            this.redOffset = new TD64();
            this.blueFactor = new TD64();
            this.blueOffset = new TD64();
        }
        
        /// <summary>
        /// The argument order matches the wire order used by ToBinaryStream.
        /// </summary>
        public Var_WhiteBalanceParams(TD64 redFactor, TD64 redOffset, TD64 blueFactor, TD64 blueOffset)
        {
            this.redFactor = redFactor;
            this.redOffset = redOffset;
            this.blueFactor = blueFactor;
            this.blueOffset = blueOffset;
        }
        
        [Description(null)]
        public TD64 RedFactor
        {
            get
            {
                return this.redFactor;
            }
            set
            {
                this.redFactor = value;
            }
        }
        
        [Description(null)]
        public TD64 RedOffset
        {
            get
            {
                return this.redOffset;
            }
            set
            {
                this.redOffset = value;
            }
        }
        
        [Description(null)]
        public TD64 BlueFactor
        {
            get
            {
                return this.blueFactor;
            }
            set
            {
                this.blueFactor = value;
            }
        }
        
        [Description(null)]
        public TD64 BlueOffset
        {
            get
            {
                return this.blueOffset;
            }
            set
            {
                this.blueOffset = value;
            }
        }
        
        /// Unique Variable Id
        public override ushort Variable_Id
        {
            get
            {
                return Brimeto.Sally.CameraS.Var_WhiteBalanceParams.VariableId;
            }
        }
        
        /// Category - default is conf
        public override ushort Category
        {
            get
            {
                // Bit value 1, like the lens correction variable. The zoom level variable uses 1
                // << 1.
                return 1 << 0;
            }
        }
        
        /// Used to disambiguate overloaded ToBinaryStream etc
        public override byte Func_InterfaceId
        {
            get
            {
                return 27;
            }
        }
        
        public override int GetHashCode()
        {
            // Returns the same value for every instance. This can never contradict Equals, but all
            // instances collide in hashed collections.
            return 0;
        }
        
        public override bool Equals(object obj)
        {
            if ((obj == null))
            {
                return false;
            }
            // Only an exact type match gets the value comparison. Derived types and other types
            // fall through to base.Equals.
            if ((obj.GetType() == typeof(Var_WhiteBalanceParams)))
            {
                Var_WhiteBalanceParams compare = ((Var_WhiteBalanceParams)(obj));
                // Compares the four values in wire order and returns false at the first mismatch.
                if ((this.redFactor.Equals(compare.redFactor) == false))
                {
                    return false;
                }
                if ((this.redOffset.Equals(compare.redOffset) == false))
                {
                    return false;
                }
                if ((this.blueFactor.Equals(compare.blueFactor) == false))
                {
                    return false;
                }
                if ((this.blueOffset.Equals(compare.blueOffset) == false))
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
        
        public static bool operator ==(Var_WhiteBalanceParams a, Var_WhiteBalanceParams b)
        {
            // Example: a == null with a non-null a passes both checks and calls a.Equals(null),
            // which returns false. Two null references return true here.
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
        
        public static bool operator !=(Var_WhiteBalanceParams a, Var_WhiteBalanceParams b)
        {
            return (a == b) == false;
        }
        
        /// Maps this variable to a byte sequence
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Writes four TD64 values in a fixed order. A reader must consume them in the same
                // order to put each value back in its own field.
                this.redFactor.ToBinaryStream(writer);
                this.redOffset.ToBinaryStream(writer);
                this.blueFactor.ToBinaryStream(writer);
                this.blueOffset.ToBinaryStream(writer);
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
                // Each UnPack consumes the next TD64 from the stream. Reordering these lines would
                // load factors into offset fields or the reverse.
                Globals.UnPack<TD64>(reader, out this.redFactor);
                Globals.UnPack<TD64>(reader, out this.redOffset);
                Globals.UnPack<TD64>(reader, out this.blueFactor);
                Globals.UnPack<TD64>(reader, out this.blueOffset);
                // Reached only when all four reads succeed. A failure partway leaves the earlier
                // fields updated and the later ones unchanged.
                this.Parsed = Brimeto.Types.ParsedStatus.Parsed;
            }
            catch (Exception)
            {
                // Records the failure in Parsed, then lets the exception continue to the caller.
                this.Parsed = Brimeto.Types.ParsedStatus.Error;
                throw;
            }
        }
    }
}
