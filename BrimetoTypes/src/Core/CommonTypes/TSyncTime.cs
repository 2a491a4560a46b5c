/*
 * Writes and reads a time value as two 32-bit halves, compares instances by both halves and
 * records whether parsing succeeded.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.CommonTypes
{
    /// <summary>
    /// A point in time as a 64-bit FILETIME (100 ns ticks since 1601-01-01 UTC), split in two
    /// UInt32 halves; Low goes on the wire first, then High.
    /// </summary>
    public class TSyncTime : DeviceValueType
    {
        private uint low;
        private uint high;

        public TSyncTime()
        {
        }

        public TSyncTime(uint low, uint high)
        {
            this.low = low;
            this.high = high;
        }

        public uint Low
        {
            get { return low; }
        }

        public uint High
        {
            get { return high; }
        }

        public override ushort Type_Id { get { return 13; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            // BinaryWriter writes little-endian, so the value takes eight bytes: four for Low,
            // then four for High.
            writer.Write(low);
            writer.Write(high);
        }

        /// <summary>
        /// The count is not used; exactly eight bytes are read.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                low = reader.ReadUInt32();
                high = reader.ReadUInt32();
                Parsed = ParsedStatus.Ok;
            }
            catch (Exception)
            {
                // The status is set before rethrowing, so the caller gets both the exception and
                // Parsed marked as Error.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }

        public override bool Equals(object obj)
        {
            TSyncTime other = obj as TSyncTime;
            return other != null && other.low == low && other.high == high;
        }

        public override int GetHashCode()
        {
            // Equal instances share both halves and so share the hash; equal halves, such as 5 and
            // 5, give a hash of 0.
            return (int)(low ^ high);
        }
    }
}
