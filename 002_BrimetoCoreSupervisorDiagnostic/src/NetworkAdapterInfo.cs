/*
 * Describes one network adapter, its wide-string name, narrow-string dotted IP address and
 * gateway, and 32-bit flags, and carries it over the device protocol. ToBinaryStream writes the
 * four fields in declaration order and ParseBinaryStream reads them back in that same order, so
 * the two must change together. On success Parsed becomes Completed; on any exception it becomes
 * Error and the exception propagates. Equals needs the exact type and all four fields equal.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types.Devices;
using Brimeto.Types;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// One network adapter in the system: its name, ip address, gateway and flags.
    /// </summary>
    [Data]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NetworkAdapterInfo : DeviceValueType
    {
        #region //------------- FIELDS -------------//

        /// <summary>
        /// Reported by Type_Id; ConsoleTarget and DeviceInstance use 0xFE03 and 0xFE01.
        /// </summary>
        public const ushort TypeId = 0xFE02;
        TStringW adapterName;
        /// <summary>
        /// Address and gateway use TStringA while the name uses TStringW, so they are serialized by
        /// different string types and a parser must keep each field's type.
        /// </summary>
        TStringA ipAddress;
        TStringA gateway;
        TU32 flags;

        #endregion

        #region //------------- CTOR -------------//

        /// <summary>
        /// Default CTOR
        /// </summary>
        public NetworkAdapterInfo()
        {
            // All four fields start as new default values, so a fresh instance serializes without
            // a null field.
            this.adapterName = new TStringW();
            this.ipAddress = new TStringA();
            this.gateway = new TStringA();
            this.flags = new TU32();
        }

        /// <summary>
        /// Full CTOR
        /// </summary>
        public NetworkAdapterInfo(TStringW adapterName, TStringA ipAddress, TStringA gateway, TU32 flags)
        {
            this.adapterName = adapterName;
            this.ipAddress = ipAddress;
            this.gateway = gateway;
            this.flags = flags;
        }

        #endregion

        #region //------------- PROPERTIES -------------//

        [Description("Name of the adapter")]
        public TStringW AdapterName
        {
            get { return adapterName; }
            set { adapterName = value; }
        }

        [Description("Ip address of the adapter, dotted")]
        public TStringA IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        [Description("Default gateway of the adapter, dotted")]
        public TStringA Gateway
        {
            get { return gateway; }
            set { gateway = value; }
        }

        [Description("Adapter flags")]
        public TU32 Flags
        {
            get { return flags; }
            set { flags = value; }
        }

        #endregion

        #region //------------- PROTOCOL -------------//

        public override ushort Type_Id { get { return TypeId; } }

        public override int GetHashCode()
        {
            // Constant for every instance, so equal adapters always share a hash code even though
            // every field is settable.
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            else if (obj.GetType() == typeof(NetworkAdapterInfo))
            {
                NetworkAdapterInfo v = (NetworkAdapterInfo)obj;
                // Compares every field; any one difference, even only in the flags, makes the
                // adapters unequal.
                return adapterName.Equals(v.adapterName) && ipAddress.Equals(v.ipAddress) && gateway.Equals(v.gateway) && flags.Equals(v.flags);
            }
            else return base.Equals(obj);
        }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                this.adapterName.ToBinaryStream(writer);
                this.ipAddress.ToBinaryStream(writer);
                this.gateway.ToBinaryStream(writer);
                this.flags.ToBinaryStream(writer);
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
                // The count argument is ignored; four values are read in the order name, address,
                // gateway, flags.
                Globals.UnPack(reader, out this.adapterName);
                Globals.UnPack(reader, out this.ipAddress);
                Globals.UnPack(reader, out this.gateway);
                Globals.UnPack(reader, out this.flags);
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
