using System.ComponentModel;
using System.IO;

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Base of every protocol value type, identified on the wire by its Type_Id.
    /// </summary>
    public abstract class DeviceValueType : ICalrivoTypeSerialize
    {
        public abstract ushort Type_Id { get; }

        [Browsable(false)]
        public ParsedStatus Parsed { get; set; }

        public abstract void ToBinaryStream(BinaryWriter writer);

        public abstract void ParseBinaryStream(BinaryReader reader, int count);
    }
}
