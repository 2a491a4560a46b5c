/*
 * Puts enums on the protocol stream at the width of their underlying integer type. WriteEnum picks
 * the BinaryWriter overload that matches that type, and ReadEnum reads the same width and turns
 * the raw number back into T. A value written by one is therefore read back by the other without
 * any length or tag. CalrivoSerializeRoot only forwards to these two methods.
 */
using System;
using System.IO;

namespace Brimeto.Types.Devices
{
    /// <summary>
    /// Enum streaming: an enum goes on the wire as its underlying integer type, little-endian.
    /// </summary>
    public static class TrblSerializeRoot
    {
        public static void WriteEnum<T>(this T value, BinaryWriter writer) where T : struct, Enum
        {
            // The switch chooses the width, not the value: DevicePowerState.Run (byte 2) goes out
            // as the single byte 02, and CategoryCodes.Calibration (ushort 2) goes out as 02 00.
            switch (Type.GetTypeCode(Enum.GetUnderlyingType(typeof(T))))
            {
                case TypeCode.Byte: writer.Write(Convert.ToByte(value)); break;
                case TypeCode.SByte: writer.Write(Convert.ToSByte(value)); break;
                case TypeCode.Int16: writer.Write(Convert.ToInt16(value)); break;
                case TypeCode.UInt16: writer.Write(Convert.ToUInt16(value)); break;
                case TypeCode.Int32: writer.Write(Convert.ToInt32(value)); break;
                case TypeCode.UInt32: writer.Write(Convert.ToUInt32(value)); break;
                case TypeCode.Int64: writer.Write(Convert.ToInt64(value)); break;
                // UInt64 is the underlying type that lands here.
                default: writer.Write(Convert.ToUInt64(value)); break;
            }
        }

        public static T ReadEnum<T>(BinaryReader reader) where T : struct, Enum
        {
            object raw;
            // This must pick the same width WriteEnum used, or every field after the enum would be
            // read out of step.
            switch (Type.GetTypeCode(Enum.GetUnderlyingType(typeof(T))))
            {
                case TypeCode.Byte: raw = reader.ReadByte(); break;
                case TypeCode.SByte: raw = reader.ReadSByte(); break;
                case TypeCode.Int16: raw = reader.ReadInt16(); break;
                case TypeCode.UInt16: raw = reader.ReadUInt16(); break;
                case TypeCode.Int32: raw = reader.ReadInt32(); break;
                case TypeCode.UInt32: raw = reader.ReadUInt32(); break;
                case TypeCode.Int64: raw = reader.ReadInt64(); break;
                default: raw = reader.ReadUInt64(); break;
            }
            // Enum.ToObject does not check the number against T's members, so a number the enum
            // does not name comes back as it was read.
            return (T)Enum.ToObject(typeof(T), raw);
        }
    }

    /// <summary>
    /// The same enum encoding as TrblSerializeRoot, under the name the Calrivo-generated classes use.
    /// </summary>
    public static class CalrivoSerializeRoot
    {
        /// <summary>
        /// Plain static rather than an extension, so callers write
        /// CalrivoSerializeRoot.WriteEnum(value, writer).
        /// </summary>
        public static void WriteEnum<T>(T value, BinaryWriter writer) where T : struct, Enum
        {
            TrblSerializeRoot.WriteEnum(value, writer);
        }

        public static T ReadEnum<T>(BinaryReader reader) where T : struct, Enum
        {
            return TrblSerializeRoot.ReadEnum<T>(reader);
        }
    }
}
