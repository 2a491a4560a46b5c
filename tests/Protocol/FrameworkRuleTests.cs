/*
 * Checks the wire form of protocol framework types: TArray counts and elements, enums written with
 * the width of their underlying type, and TStringA and TStringW with their character count and
 * encoding. Encode captures what a write call produces and Reader feeds bytes back for decoding.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Xunit;

namespace Brimeto.Tests.Protocol
{
  public class FrameworkRuleTests
  {
    /// <summary>
    /// A byte-backed and a negative long-backed enum show that the wire width follows the
    /// underlying type, not int.
    /// </summary>
    private enum Narrow : byte { A = 0xAB }

    private enum Wide : long { A = -2 }

    private static byte[] Encode(Action<BinaryWriter> write)
    {
      MemoryStream stream = new MemoryStream();
      BinaryWriter writer = new BinaryWriter(stream);
      write(writer);
      writer.Flush();
      return stream.ToArray();
    }

    private static BinaryReader Reader(byte[] bytes)
    {
      return new BinaryReader(new MemoryStream(bytes));
    }

    [Fact]
    public void TArrayConvertsToAndFromArraysAndCountsItsElements()
    {
      TArray<TU16> array = new TU16[] { 1, 2 };
      array.Add(3);
      TU16[] plain = array;
      Assert.Equal(new TU16[] { 1, 2, 3 }, plain);
      byte[] bytes = Encode(array.ToBinaryStream);
      // The count 3 goes first as a little-endian 4-byte value, then each TU16 as 2 bytes: 1,0 2,0
      // 3,0.
      Assert.Equal(new byte[] { 3, 0, 0, 0, 1, 0, 2, 0, 3, 0 }, bytes);
      TArray<TU16> back;
      Globals.UnPack(Reader(bytes), out back);
      Assert.Equal(array, back);
    }

    [Fact]
    public void EnumGoesOnTheWireAsItsUnderlyingType()
    {
      Assert.Equal(new byte[] { 0xAB }, Encode(w => Narrow.A.WriteEnum(w)));
      byte[] wide = Encode(w => CalrivoSerializeRoot.WriteEnum(Wide.A, w));
      Assert.Equal(BitConverter.GetBytes(-2L), wide);
      Assert.Equal(Wide.A, TrblSerializeRoot.ReadEnum<Wide>(Reader(wide)));
    }

    [Fact]
    public void StringsCarryTheirCountAndEncoding()
    {
      // The count is characters, not bytes: both strings give 2, while é (U+00E9) takes one byte
      // 0xE9 in TStringA and two bytes E9 00 in TStringW.
      Assert.Equal(new byte[] { 2, 0, 0, 0, 0x41, 0xE9 }, Encode(new TStringA("A\u00E9").ToBinaryStream));
      byte[] wide = Encode(new TStringW("A\u00E9").ToBinaryStream);
      Assert.Equal(new byte[] { 2, 0, 0, 0, 0x41, 0, 0xE9, 0 }, wide);
      TStringW back;
      Globals.UnPack(Reader(wide), out back);
      Assert.Equal(new TStringW("A\u00E9"), back);
    }
  }
}
