/*
 * Holds the state of one MAX7324 input pin as a device value type with type id 60207: its id,
 * signal name, logic level, activation status and a transition flag. ToBinaryStream writes the
 * five fields in declaration order, and ParseBinaryStream reads them back in that same order.
 * Enums go through TrblSerializeRoot; the other fields use their own serializers or
 * Globals.UnPack. Equality is field by field for exact Max7324Input instances, and the == operator
 * builds on Equals with explicit null handling.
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
    public class Max7324Input : DeviceValueType
    {
        /// <summary>
        /// Type identifier returned by Type_Id.
        /// </summary>
        public const ushort TypeId = 60207;

        /// <summary>
        /// Defaults to pin I0, Low and NotActive, with fresh name and transition values.
        /// </summary>
        public Max7324Input()
            : base()
        {
            this.id = Max7324InputId.I0;
            this.name = new TStringA();
            this.level = IoPinLevel.Low;
            this.activation = IoPinStatus.NotActive;
            this.transition = new TBool();
        }

        public Max7324Input(Max7324InputId id, TStringA name, IoPinLevel level, IoPinStatus activation, TBool transition)
            : base()
        {
            this.id = id;
            this.name = name;
            this.level = level;
            this.activation = activation;
            this.transition = transition;
        }


        private Max7324InputId id;
        [Description(null)]
        public Max7324InputId Id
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
        [Description("Logical level for input pin.")]
        public IoPinLevel Level
        {
            get { return level; }
            set { this.level = value; }
        }

        private IoPinStatus activation;
        [Description("Status of input pin. Active or Not Active.")]
        public IoPinStatus Activation
        {
            get { return activation; }
            set { this.activation = value; }
        }

        /// <summary>
        /// Serialized last, after activation.
        /// </summary>
        private TBool transition;
        [Description("\"True\" if the input pin have had any transition\n" +
            "(change of state) since last read of MAX7324 circuite.")]
        public TBool Transition
        {
            get { return transition; }
            set { this.transition = value; }
        }

        public override ushort Type_Id
        {
            get
            {
                return Max7324Input.TypeId;
            }
        }

        #region equals

        /// <summary>
        /// A constant hash keeps equal instances hashing alike, even though Equals compares fields
        /// that any setter may change.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // Exact type check: a subclass instance falls through to base.Equals instead of the
            // field comparison.
            if (obj.GetType() == typeof(Max7324Input))
            {
                Max7324Input o = (Max7324Input)obj;

                // Fields are compared in declaration order, and the first difference returns
                // false. For example, two pins equal in everything but level fail at the third
                // check.
                if (!this.id.Equals(o.id))
                    return false;

                if (!this.name.Equals(o.name))
                    return false;

                if (!this.level.Equals(o.level))
                    return false;

                if (!this.activation.Equals(o.activation))
                    return false;

                if (!this.transition.Equals(o.transition))
                    return false;

                return true;
            }
            else
            {
                return base.Equals(obj);
            }
        }


        /// <summary>
        /// Casting to object makes these null checks reference comparisons instead of recursive
        /// calls to this operator. Both null gives true, a null left side gives false, and
        /// otherwise Equals decides, which returns false when b is null.
        /// </summary>
        public static bool operator ==(Max7324Input a, Max7324Input b)
        {
            if ((System.Object)a == null && (System.Object)b == null)
                return true;

            if ((System.Object)a == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(Max7324Input a, Max7324Input b)
        {
            // Defined as the negation of ==, so the two operators always agree.
            return !(a == b);
        }

        #endregion


        #region serialization

        /// <summary>
        /// Writes id, name, level, activation and transition in that order, which ParseBinaryStream
        /// must follow exactly.
        /// </summary>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                TrblSerializeRoot.WriteEnum<Max7324InputId>(this.id, writer);
                name.ToBinaryStream(writer);
                TrblSerializeRoot.WriteEnum<IoPinLevel>(this.level, writer);
                TrblSerializeRoot.WriteEnum<IoPinStatus>(this.activation, writer);
                transition.ToBinaryStream(writer);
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
                // Each read overwrites its field in place. A failure midway leaves earlier fields
                // already replaced and later ones unchanged.
                this.id = (Max7324InputId)TrblSerializeRoot.ReadEnum<Max7324InputId>(reader);
                Globals.UnPack(reader, out name);
                this.level = (IoPinLevel)TrblSerializeRoot.ReadEnum<IoPinLevel>(reader);
                this.activation = (IoPinStatus)TrblSerializeRoot.ReadEnum<IoPinStatus>(reader);
                Globals.UnPack(reader, out transition);
                Parsed = ParsedStatus.Ok;
            }
            catch (System.Exception)
            {
                // Failed is recorded before rethrowing, so callers can tell a half-parsed pin from
                // a complete one.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }


        #endregion

    }

}
