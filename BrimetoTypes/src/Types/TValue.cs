/*
 * Wraps each protocol primitive in a class that knows its Type_Id, writes its value at a fixed
 * little-endian width and reads it back. TValue<T> holds the value and does the shared work:
 * ParseBinaryStream calls the subclass's Read, records Ok or Error in Parsed and rethrows
 * failures. Equals, GetHashCode and ToString all go through the value. The two string wrappers
 * reuse TBlob's counted helpers, so strings carry a UInt32 count ahead of their bytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Brimeto.Types.Devices;

namespace Brimeto.Types
{
    /// <summary>
    /// Common part of the primitive wrappers: one value, compared by value. Each wrapper writes
    /// and reads its value in its own fixed little-endian width.
    /// </summary>
    public abstract class TValue<T> : DeviceValueType
    {
        /// <summary>
        /// Numeric wrappers built without a value hold 0; the string wrappers start at the empty
        /// string.
        /// </summary>
        protected T value;

        protected TValue()
        {
        }

        protected TValue(T value)
        {
            this.value = value;
        }

        protected abstract T Read(BinaryReader reader);

        /// <summary>
        /// The count argument is ignored, and each wrapper reads exactly one value. If Read throws,
        /// value keeps what it held before, Parsed becomes Error and the exception goes on to the
        /// caller.
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                value = Read(reader);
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
            // The runtime types must match, so TU8(1) and TU16(1) are not equal even though both
            // hold 1.
            return obj != null && obj.GetType() == GetType() && EqualityComparer<T>.Default.Equals(value, ((TValue<T>)obj).value);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T>.Default.GetHashCode(value);
        }

        public override string ToString()
        {
            // Invariant culture keeps the decimal point fixed, so TD64(0.35) prints 0.35 on any
            // machine.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    public class TU8 : TValue<byte>
    {
        public TU8() { }
        public TU8(byte value) : base(value) { }
        public override ushort Type_Id { get { return 1; } }
        /// <summary>
        /// Each Write overload matches the Read below it: TU8 and TS8 use one byte, TU16 and TS16
        /// two, TU32, TS32 and TD32 four, and TD64 eight.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(value); }
        protected override byte Read(BinaryReader reader) { return reader.ReadByte(); }
    }

    public class TS8 : TValue<sbyte>
    {
        public TS8() { }
        public TS8(sbyte value) : base(value) { }
        public override ushort Type_Id { get { return 2; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(value); }
        protected override sbyte Read(BinaryReader reader) { return reader.ReadSByte(); }
    }

    public class TU16 : TValue<ushort>
    {
        public TU16() { }
        public TU16(ushort value) : base(value) { }
        /// <summary>
        /// Lets a ushort stand where a TU16 is expected, as in DeviceFuncBase.DefaultTimeOut
        /// returning 0.
        /// </summary>
        public static implicit operator TU16(ushort value) { return new TU16(value); }
        public override ushort Type_Id { get { return 3; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(value); }
        protected override ushort Read(BinaryReader reader) { return reader.ReadUInt16(); }
    }

    public class TS16 : TValue<short>
    {
        public TS16() { }
        public TS16(short value) : base(value) { }
        public override ushort Type_Id { get { return 4; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(value); }
        protected override short Read(BinaryReader reader) { return reader.ReadInt16(); }
    }

    public class TU32 : TValue<uint>
    {
        public TU32() { }
        public TU32(uint value) : base(value) { }
        public override ushort Type_Id { get { return 5; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(value); }
        protected override uint Read(BinaryReader reader) { return reader.ReadUInt32(); }
    }

    public class TS32 : TValue<int>
    {
        public TS32() { }
        public TS32(int value) : base(value) { }
        public override ushort Type_Id { get { return 6; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(value); }
        protected override int Read(BinaryReader reader) { return reader.ReadInt32(); }
    }

    public class TD32 : TValue<float>
    {
        public TD32() { }
        public TD32(float value) : base(value) { }
        public override ushort Type_Id { get { return 7; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(value); }
        protected override float Read(BinaryReader reader) { return reader.ReadSingle(); }
    }

    public class TD64 : TValue<double>
    {
        public TD64() { }
        public TD64(double value) : base(value) { }
        public override ushort Type_Id { get { return 8; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(value); }
        protected override double Read(BinaryReader reader) { return reader.ReadDouble(); }
    }

    /// <summary>One byte on the wire: 1 for true, 0 for false.</summary>
    public class TBool : TValue<bool>
    {
        public TBool() { }
        public TBool(bool value) : base(value) { }
        public override ushort Type_Id { get { return 9; } }
        public override void ToBinaryStream(BinaryWriter writer) { writer.Write(value); }
        /// <summary>
        /// ReadBoolean maps any nonzero byte to true, so only 0 reads as false.
        /// </summary>
        protected override bool Read(BinaryReader reader) { return reader.ReadBoolean(); }
    }

    /// <summary>
    /// Single-byte (Latin-1) string: a UInt32 byte count, then the bytes.
    /// </summary>
    public class TStringA : TValue<string>
    {
        public TStringA() : base(string.Empty) { }
        public TStringA(string value) : base(value) { }
        public override ushort Type_Id { get { return 10; } }
        /// <summary>
        /// Latin-1 gives one byte per character, so the count written is both the byte count and
        /// the character count. Null is written as the empty string.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer) { TBlob.WriteCounted(writer, System.Text.Encoding.Latin1.GetBytes(value ?? string.Empty)); }
        /// <summary>
        /// Element size 1 means the count is read as a number of bytes.
        /// </summary>
        protected override string Read(BinaryReader reader) { return System.Text.Encoding.Latin1.GetString(TBlob.ReadCounted(reader, 1)); }
    }

    /// <summary>
    /// UTF-16 string: a UInt32 count of characters, then two little-endian bytes per character.
    /// </summary>
    public class TStringW : TValue<string>
    {
        public TStringW() : base(string.Empty) { }
        public TStringW(string value) : base(value) { }
        public override ushort Type_Id { get { return 11; } }
        public override void ToBinaryStream(BinaryWriter writer)
        {
            string s = value ?? string.Empty;
            // The count is in characters, not bytes: "Hi" goes out as 02 00 00 00 48 00 69 00.
            writer.Write((uint)s.Length);
            writer.Write(System.Text.Encoding.Unicode.GetBytes(s));
        }
        /// <summary>
        /// Element size 2 turns the character count back into a byte count, so a count of 2 makes
        /// the reader ask for 4 bytes.
        /// </summary>
        protected override string Read(BinaryReader reader) { return System.Text.Encoding.Unicode.GetString(TBlob.ReadCounted(reader, 2)); }
    }
}
