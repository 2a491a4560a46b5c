/*
 * Checks stream building from serializable values, byte-sum checksums over arrays and blobs, and
 * copying a slice of a stream from an offset without moving the source position.
 */
using System.IO;
using System.Linq;
using Brimeto.Types;
using Brimeto.Xnp.Wrapper.Helpers;
using Xunit;

namespace Brimeto.Tests.Xnp
{
    public class XnpStreamHelperTests
    {
        [Fact]
        public void StreamsAreBuiltSummedAndCopiedFromTheOffset()
        {
            // The null entry adds no bytes, so only the two values are written.
            MemoryStream stream = XnpStreamHelper.MakeStream(new ICalrivoTypeSerialize[] { new TU16(0x0201), null, new TStringA("ab") });
            byte[] bytes = stream.ToArray();

            // TU16 0x0201 writes low byte first as 1, 2; "ab" is written as a four-byte length 2,
            // 0, 0, 0 followed by its characters.
            Assert.Equal(new byte[] { 1, 2, 2, 0, 0, 0, (byte)'a', (byte)'b' }, bytes);
            Assert.Equal(XnpStreamHelper.ToByteArray(new TStringA("ab")), bytes.Skip(2).ToArray());
            // The checksum is the plain sum of the bytes: 1 + 2 + 2 + 97 + 98 = 200.
            Assert.Equal(1u + 2 + 2 + 'a' + 'b', XnpStreamHelper.CalculateChecksum(ref bytes));
            Assert.Equal(XnpStreamHelper.CalculateChecksum(ref bytes), XnpStreamHelper.CalculateChecksum(new TBlob(bytes)));

            stream.Position = 5;
            // Copying two bytes from offset 6 gives an eight-byte stream with zeros before the
            // offset and then a, b; the source position stays at 5.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, (byte)'a', (byte)'b' }, XnpStreamHelper.MakeStreamCopy(stream, 6, 2).ToArray());
            Assert.Equal(5, stream.Position);
        }
    }
}
