/*
 * Holds the state of one MCP4728 DAC channel as a device value type with type id 20799: which
 * channel, a readable name, the current output value, and the value stored in the DAC's EEPROM for
 * power-up. ToBinaryStream writes channel, name, value and stored value in that order.
 * ParseBinaryStream reads them back the same way and records Ok or Failed in Parsed. Equality
 * compares the four fields of exact Mcp4728ChannelData instances, and the == and != operators
 * build on Equals.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;

namespace Brimeto.Sally.EdmTest
{
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Mcp4728ChannelData : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 20799;

        /// <summary>
        /// Defaults to ChannelA, with fresh name, value and stored value instances.
        /// </summary>
        public Mcp4728ChannelData()
            : base()
        {
            this.channel = Mcp4728Channel.ChannelA;
            this.channelName = new TStringA();
            this.value = new TU16();
            this.storedValue = new TU16();
        }

        public Mcp4728ChannelData(Mcp4728Channel channel, TStringA channelName, TU16 value, TU16 storedValue)
            : base()
        {
            this.channel = channel;
            this.channelName = channelName;
            this.value = value;
            this.storedValue = storedValue;
        }


        private Mcp4728Channel channel;
        [Description("The DAC has only four channels.\n" +
            "The enum type for the channel make sure just one avilible channel number is used.")]
        public Mcp4728Channel Channel
        {
            get { return channel; }
            set { this.channel = value; }
        }

        private TStringA channelName;
        [Description("A name assosiated with this channel of the DAC.\n" +
            "Used for easier identification, instead of i.e. ChannelX.")]
        public TStringA ChannelName
        {
            get { return channelName; }
            set { this.channelName = value; }
        }

        /// <summary>
        /// The field shares its name with the setter's implicit parameter. That is why the setter
        /// needs this.value, while the bare value in the getter means the field.
        /// </summary>
        private TU16 value;
        [Description("The digital (12-bit) value generating a propotional analog output for this channel.")]
        public TU16 Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Independent of value: setting one does not change the other in this class.
        /// </summary>
        private TU16 storedValue;
        [Description("A value stored in static EEProm of the DAC.\n" +
            "This value is the start value used by the DAC at power up.")]
        public TU16 StoredValue
        {
            get { return storedValue; }
            set { this.storedValue = value; }
        }

        public override ushort Type_Id
        {
            get
            {
                return Mcp4728ChannelData.TypeId;
            }
        }

        #region equals

        /// <summary>
        /// Constant, so equal objects always share a hash, whatever the setters change.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Exact type match only; a subclass is handed to base.Equals.
            if (obj.GetType() == typeof(Mcp4728ChannelData))
            {
                Mcp4728ChannelData o = (Mcp4728ChannelData)obj;

                // Checks run in field order and stop at the first difference. For example, the
                // same channel and name but value 100 against 200 returns false at the third
                // check.
                if (!this.channel.Equals(o.channel))
                    return false;

                if (!this.channelName.Equals(o.channelName))
                    return false;

                if (!this.value.Equals(o.value))
                    return false;

                if (!this.storedValue.Equals(o.storedValue))
                    return false;

                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }


        /// <summary>
        /// The object casts avoid re-entering this operator. Both null is true and a null left side
        /// is false. Otherwise Equals decides, and it also rejects a null right side.
        /// </summary>
        public static bool operator ==(Mcp4728ChannelData a, Mcp4728ChannelData b)
        {
            if ((System.Object)a == null && (System.Object)b == null)
                return true;

            if ((System.Object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(Mcp4728ChannelData a, Mcp4728ChannelData b)
        {
            // Negation of ==, so both operators stay consistent.
            return !(a == b);
        }

        #endregion


        #region serialization

        /// <summary>
        /// The order channel, name, value, storedValue is the stream layout, and ParseBinaryStream
        /// reads in the same order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<Mcp4728Channel>(this.channel, writer);
                channelName.ToBinaryStream(writer);
                value.ToBinaryStream(writer);
                storedValue.ToBinaryStream(writer);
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
                // Each line overwrites its field at once. A read that throws leaves earlier fields
                // updated, later ones untouched, and Parsed set to Failed.
                this.channel = (Mcp4728Channel)TrblSerializeRoot.ReadEnum<Mcp4728Channel>(reader);
                Globals.UnPack(reader, out channelName);
                Globals.UnPack(reader, out value);
                Globals.UnPack(reader, out storedValue);
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }


        #endregion

    }

}
