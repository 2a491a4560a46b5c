/*
 * Identifies one device by a 16-bit device type and an 8-bit instance number and carries the pair
 * over the device protocol. ToBinaryStream writes the type and then the instance;
 * ParseBinaryStream reads them back in that order and sets Parsed to Completed, or to Error before
 * rethrowing. Equals matches only an exact DeviceInstance with both fields equal.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// One device in the instrument: its device type and its instance number.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DeviceInstance : DeviceValueType
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Reported by Type_Id for this value type.
        /// </summary>
        public const ushort TypeId = 0xFE01;
        TU16 deviceType;
        TU8 instance;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public DeviceInstance()
        {
            // A default instance gets fresh TU16 and TU8 values, so serializing it right away
            // finds no null field.
            this.deviceType = new TU16();
            this.instance = new TU8();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public DeviceInstance(TU16 deviceType, TU8 instance)
        {
            this.deviceType = deviceType;
            this.instance = instance;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        [Description("Type of the device")]
        public TU16 DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        [Description("Instance number of the device among devices of the same type")]
        public TU8 Instance
        {
            get { return instance; }
            set { instance = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        public override ushort Type_Id { get { return TypeId; } }

        public override int GetHashCode()
        {
            // Constant for every instance, so two equal DeviceInstance objects share a hash code
            // whatever their fields hold.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            else if (obj.GetType() == typeof(DeviceInstance))
            {
                DeviceInstance v = (DeviceInstance)obj;
                return deviceType.Equals(v.deviceType) && instance.Equals(v.instance);
            }
            else return base.Equals(obj);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Field order here defines the layout that ParseBinaryStream expects; swapping it
                // would misread both values.
                this.deviceType.ToBinaryStream(writer);
                this.instance.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void ParseBinaryStream(BinaryReader reader, Int32 count)
        {
            try
            {
                Globals.UnPack(reader, out this.deviceType);
                Globals.UnPack(reader, out this.instance);
                // Set only after both fields unpack; a throw in either one skips this and the
                // catch sets Error instead.
                this.Parsed = ParsedStatus.Completed;
            }
            catch (Exception)
            {
                this.Parsed = ParsedStatus.Error;
                throw;
            }
        }

        #endregion
    }
}
