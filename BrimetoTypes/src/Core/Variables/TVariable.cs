/*
 * Writes and reads a variable as its format byte, its id and its encoded blob. Instances are
 * compared on all three but hashed on the id alone.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Variables
{
    /// <summary>
    /// A variable in transit: its format code, its variable id and its value, already encoded,
    /// as a blob. On the wire: format (byte), id (UInt16), blob.
    /// </summary>
    public class TVariable : DeviceValueType
    {
        private byte format;
        private ushort id;
        private TBlob data;

        /// <summary>
        /// Gives a default instance a blob, so ToBinaryStream and Equals have one to call before
        /// any parse.
        /// </summary>
        public TVariable()
        {
            data = new TBlob();
        }

        public TVariable(byte format, ushort id, TBlob data)
        {
            this.format = format;
            this.id = id;
            // Keeps the given blob object itself, not a copy.
            this.data = data;
        }

        /// <summary>The encoded value.</summary>
        public byte[] Data
        {
            get { return data.Data; }
        }

        public override ushort Type_Id { get { return 14; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            writer.Write(format);
            // Little-endian, so id 0x0102 goes out as bytes 02 then 01, after the one format byte.
            writer.Write(id);
            data.ToBinaryStream(writer);
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                format = reader.ReadByte();
                id = reader.ReadUInt16();
                // UnPack replaces the blob; the count is not used.
                Globals.UnPack(reader, out data);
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
            TVariable other = obj as TVariable;
            return other != null && other.format == format && other.id == id && data.Equals(other.data);
        }

        public override int GetHashCode()
        {
            // Variables with the same id but different values share a hash, and Equals then tells
            // them apart.
            return id;
        }
    }
}
