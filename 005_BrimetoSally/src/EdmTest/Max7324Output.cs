/*
 * Holds the state of one MAX7324 output pin as a device value type with type id 17702: its id,
 * signal name, logic level and activation status. Serialization writes and reads the four fields
 * in declaration order. Enums go through TrblSerializeRoot, and the name uses its own serializer
 * or Globals.UnPack. Equality compares the fields of exact Max7324Output instances, and the
 * operators build on Equals with explicit null handling. Unlike Max7324Input, it has no transition
 * flag.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Brimeto.Sally.Mx35Test;

namespace Brimeto.Sally.EdmTest
{
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Max7324Output : DeviceValueType
    {
        /// <summary>
        /// Returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 17702;

        /// <summary>
        /// Defaults to pin O0, Low and NotActive, with a fresh name.
        /// </summary>
        public Max7324Output()
            : base()
        {
            this.id = Max7324OutputId.O0;
            this.name = new TStringA();
            this.level = IoPinLevel.Low;
            this.activation = IoPinStatus.NotActive;
        }

        public Max7324Output(Max7324OutputId id, TStringA name, IoPinLevel level, IoPinStatus activation)
            : base()
        {
            this.id = id;
            this.name = name;
            this.level = level;
            this.activation = activation;
        }


        private Max7324OutputId id;
        [Description(null)]
        public Max7324OutputId Id
        {
            get { return id; }
            set { this.id = value; }
        }

        private TStringA name;
        [Description("An signal name assosiated with the pin.")]
        public TStringA Name
        {
            get { return name; }
            set { this.name = value; }
        }

        private IoPinLevel level;
        [Description("Logic level of output pin.")]
        public IoPinLevel Level
        {
            get { return level; }
            set { this.level = value; }
        }

        private IoPinStatus activation;
        [Description("Status of output pin. Active or Not Active.")]
        public IoPinStatus Activation
        {
            get { return activation; }
            set { this.activation = value; }
        }

        public override ushort Type_Id
        {
            get
            {
                return Max7324Output.TypeId;
            }
        }

        #region equals

        /// <summary>
        /// A constant hash never disagrees with the field-based Equals, whatever the setters
        /// change.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Only an exact Max7324Output is compared field by field; other types, subclasses
            // included, go to base.Equals.
            if (obj.GetType() == typeof(Max7324Output))
            {
                Max7324Output o = (Max7324Output)obj;

                // Four checks in declaration order; the first mismatch returns false.
                if (!this.id.Equals(o.id))
                    return false;

                if (!this.name.Equals(o.name))
                    return false;

                if (!this.level.Equals(o.level))
                    return false;

                if (!this.activation.Equals(o.activation))
                    return false;

                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }


        /// <summary>
        /// The object casts stop these null checks from calling this operator again. Two nulls are
        /// equal, a null left side is not, and otherwise Equals decides.
        /// </summary>
        public static bool operator ==(Max7324Output a, Max7324Output b)
        {
            if ((System.Object)a == null && (System.Object)b == null)
                return true;

            if ((System.Object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(Max7324Output a, Max7324Output b)
        {
            // Negation of ==, keeping both operators consistent.
            return !(a == b);
        }

        #endregion


        #region serialization

        /// <summary>
        /// Writes id, name, level and activation; ParseBinaryStream reads them in the same order.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<Max7324OutputId>(this.id, writer);
                name.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<IoPinLevel>(this.level, writer);
                TrblSerializeRoot.WriteEnum<IoPinStatus>(this.activation, writer);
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
                // Fields are overwritten one after another. An exception partway leaves a mix of
                // new and old values, with Parsed set to Failed.
                this.id = (Max7324OutputId)TrblSerializeRoot.ReadEnum<Max7324OutputId>(reader);
                Globals.UnPack(reader, out name);
                this.level = (IoPinLevel)TrblSerializeRoot.ReadEnum<IoPinLevel>(reader);
                this.activation = (IoPinStatus)TrblSerializeRoot.ReadEnum<IoPinStatus>(reader);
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
