/*
 * Carries a list of protocol values on the stream as a UInt32 count followed by each element's own
 * encoding, and lets it pass for a plain T[] in both directions. Reading builds each element
 * through Globals.UnPack, which is why T needs a parameterless constructor.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Types.Devices;

namespace Brimeto.Types
{
    /// <summary>
    /// A list of protocol values: a UInt32 element count, then each element in turn.
    /// Converts to and from a plain array.
    /// </summary>
    public class TArray<T> : List<T>, ICalrivoTypeSerialize where T : ICalrivoTypeSerialize, new()
    {
        public TArray()
        {
        }

        public TArray(IEnumerable<T> items) : base(items)
        {
        }

        /// <summary>
        /// Both conversions map null to null rather than to an empty list.
        /// </summary>
        public static implicit operator T[](TArray<T> array)
        {
            return array == null ? null : array.ToArray();
        }

        public static implicit operator TArray<T>(T[] array)
        {
            return array == null ? null : new TArray<T>(array);
        }

        public void ToBinaryStream(BinaryWriter writer)
        {
            writer.Write((uint)Count);
            foreach (T item in this)
            {
                item.ToBinaryStream(writer);
            }
        }

        public void ParseBinaryStream(BinaryReader reader, int count)
        {
            // Clearing first makes a reused array hold only what this read brings. The count
            // argument is not used; the length comes from the stream.
            Clear();
            uint n = reader.ReadUInt32();
            // Example: 02 00 00 00 followed by two TU16 encodings yields two elements. If an
            // element read throws, the elements read so far stay in the list.
            for (uint i = 0; i < n; i++)
            {
                T item;
                Globals.UnPack(reader, out item);
                Add(item);
            }
        }

        public override bool Equals(object obj)
        {
            TArray<T> other = obj as TArray<T>;
            return other != null && this.SequenceEqual(other);
        }

        public override int GetHashCode()
        {
            // Equal lists have equal counts, so Count is a hash consistent with the element-wise
            // Equals above.
            return Count;
        }
    }
}
