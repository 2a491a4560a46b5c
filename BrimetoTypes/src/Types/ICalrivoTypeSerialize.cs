using System.IO;

namespace Brimeto.Types
{
    /// <summary>
    /// Anything that writes itself to and reads itself from a little-endian protocol stream.
    /// </summary>
    public interface ICalrivoTypeSerialize
    {
        void ToBinaryStream(BinaryWriter writer);

        void ParseBinaryStream(BinaryReader reader, int count);
    }
}
