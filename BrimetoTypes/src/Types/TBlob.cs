/*
 * Carries a raw byte block as a UInt32 count followed by the bytes. It also holds the counted
 * write and read helpers that the string wrappers in TValue reuse. ParseBinaryStream records Ok or
 * Error in Parsed and lets any read failure reach the caller.
 */
using System;
using System.IO;
using System.Linq;
using Brimeto.Types.Devices;

namespace Brimeto.Types
{
    /// <summary>
    /// A block of bytes: a UInt32 byte count, then the bytes.
    /// </summary>
    public class TBlob : DeviceValueType
    {
        private byte[] data;

        public TBlob()
        {
            data = new byte[0];
        }

        public TBlob(byte[] data)
        {
            this.data = data;
        }

        public byte[] Data
        {
            // Hands out the stored array itself, so changing its bytes changes the blob.
            get { return data; }
        }

        public override ushort Type_Id { get { return 12; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // A blob built with null is written as the empty blob, 00 00 00 00.
            WriteCounted(writer, data ?? new byte[0]);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                data = ReadCounted(reader, 1);
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }

        public override bool Equals(object obj)
        {
            TBlob other = obj as TBlob;
            // Null and empty compare equal, which matches GetHashCode giving 0 for both.
            return other != null && (data ?? new byte[0]).SequenceEqual(other.data ?? new byte[0]);
        }

        public override int GetHashCode()
        {
            return data == null ? 0 : data.Length;
        }

        internal static void WriteCounted(BinaryWriter writer, byte[] bytes)
        {
            writer.Write((uint)bytes.Length);
            writer.Write(bytes);
        }

        /// <summary>
        /// Reads a UInt32 element count and then count * elementSize bytes; a short stream throws.
        /// </summary>
        internal static byte[] ReadCounted(BinaryReader reader, int elementSize)
        {
            // Multiplying in long keeps a count near UInt32.MaxValue times 2 from overflowing.
            // Such a size is capped for ReadBytes and then fails the length check.
            long size = (long)reader.ReadUInt32() * elementSize;
            byte[] bytes = reader.ReadBytes((int)Math.Min(size, int.MaxValue));
            // Example: with a count of 3, element size 1 and two bytes left, ReadBytes returns 2
            // bytes and EndOfStreamException follows.
            if (bytes.Length != size)
            {
                throw new EndOfStreamException();
            }
            return bytes;
        }
    }
}
