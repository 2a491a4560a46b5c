using System.IO;

namespace Brimeto.Types
{
    /// <summary>
    /// Stream helpers shared by the generated classes.
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// Reads the next value of type T from the reader into a new instance.
        /// </summary>
        public static void UnPack<T>(BinaryReader reader, out T value) where T : ICalrivoTypeSerialize, new()
        {
            value = new T();
            value.ParseBinaryStream(reader, 1);
        }
    }
}
