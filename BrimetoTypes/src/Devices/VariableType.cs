using System.ComponentModel;
using System.IO;

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Base of every protocol variable: a value the device keeps under Variable_Id, in a
    /// Category, belonging to the interface Func_InterfaceId.
    /// </summary>
    public abstract class VariableType : ICalrivoTypeSerialize
    {
        public abstract ushort Variable_Id { get; }

        public abstract ushort Category { get; }

        public abstract byte Func_InterfaceId { get; }

        [Browsable(false)]
        public ParsedStatus Parsed { get; set; }

        public abstract void ToBinaryStream(BinaryWriter writer);

        public abstract void ParseBinaryStream(BinaryReader reader, int count);
    }
}
