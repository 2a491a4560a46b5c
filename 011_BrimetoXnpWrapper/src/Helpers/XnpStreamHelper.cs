namespace Brimeto.Xnp.Wrapper.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Brimeto.Types;

    /// <summary>
    /// Used to process XNP streams.
    /// </summary>
    public static class XnpStreamHelper
    {
        /// <summary>
        /// This is the initial capacity of MakeStream's buffer, not a size limit; the stream grows
        /// past it.
        /// </summary>
        private const int PackageMax = 0xffff;

        /// <summary>
        /// Calculate the checksum for the supplied data array.
        /// </summary>
        /// <param name="data">The data array to be used.</param>
        /// <returns>
        /// The calculated checksum. 
        /// </returns>
        public static uint CalculateChecksum(ref byte[] data)
        {
            // This is a plain byte sum with no modulo. uint arithmetic wraps only after about 16.8
            // million bytes of 0xFF.
            uint checksum = 0;

            foreach (byte b in data)
            {
                checksum = checksum + b;
            }

            return checksum;
        }

        /// <summary>
        /// Calculate the checksum for the supplied data stream.
        /// </summary>
        /// <param name="data">The data blob to use.</param>
        /// <returns>The calculated checksum.</returns>
        public static uint CalculateChecksum(TBlob data)
        {
            uint checksum = 0;

            foreach (byte b in data.Data)
            {
                checksum = checksum + b;
            }

            return checksum;
        }

        /// <summary>
        /// Copies part of an existing stream, starting at the specified offset, into its own new stream.
        /// </summary>
        /// <param name="stream">Original stream from which to copy.</param>
        /// <param name="offset">Offset within the original stream to begin copying from.</param>
        /// <param name="count">Count of characters, within the original stream starting at the offset, to copy.</param>
        /// <returns>Copy of part of the stream, applicable with methods to seek and read a stream.</returns>
        public static MemoryStream MakeStreamCopy(Stream stream, int offset, int count)
        {
            // Keep track of current position in the original stream
            long savedPosition = stream.Position;

            // Be sure to set the original stream to begin reading at the offset
            stream.Seek(offset, SeekOrigin.Begin);

            // Copy from the original stream
            byte[] part = new byte[offset + count];
            // Read can return fewer than count bytes; the rest of the buffer then stays zero.
            stream.Read(part, offset, count);

            // Reset original stream to its saved position
            stream.Seek(savedPosition, SeekOrigin.Begin);

            // Return the copy
            return new MemoryStream(part);
        }

        /// <summary>
        /// Build a byte stream from the result of calling ToBinaryStreem() on the serializable type.
        /// </summary>
        /// <param name="data">The object to serializable object to call ToBinaryStream() on.</param>
        /// <returns>A byte array.</returns>
        public static byte[] ToByteArray(ICalrivoTypeSerialize data)
        {
            MemoryStream memStream = new MemoryStream();

            BinaryWriter writer = new BinaryWriter(memStream);
            try
            {
                // Dump the type to binary representation
                data.ToBinaryStream(writer);
                writer.Flush();
                // Flush is needed before ToArray so buffered writer data reaches the memory
                // stream.
                return memStream.ToArray();
            }
            finally
            {
                writer.Close();
                memStream.Close();
            }
        }

        /// <summary>
        /// Creates a new memory stream conforming to the binary representation described by each type in 
        /// a collection.  It is only in the context of each XNP protocol instance that a 
        /// meaningful stream definition is created.
        /// <para>
        /// The types in the collection are converted, in the listed order, into the new stream.
        /// </para>
        /// </summary>
        /// <param name="segments">Collection of XNP types, listed in the order each are to be binary encoded into the stream.</param>
        /// <returns>A new memory stream ready for calling methods to read and seek.</returns>
        public static MemoryStream MakeStream(IEnumerable<ICalrivoTypeSerialize> segments)
        {
            BinaryWriter writer = null;

            try
            {
                // The returned stream's position is at its end after writing, so a caller has to
                // seek to 0 before reading.
                MemoryStream stream = new MemoryStream(PackageMax);
                writer = new BinaryWriter(stream);

                foreach (ICalrivoTypeSerialize type in segments)
                {
                    // Null segments are skipped rather than failing the whole stream.
                    if (type != null)
                    {
                        type.ToBinaryStream(writer);
                    }
                }

                return stream;
            }
            catch (Exception)
            {
            }
            finally
            {
                // Ensure everything we serialize gets flushed to the memory stream
                if (writer != null)
                {
                    // The writer is flushed but not closed, because closing a BinaryWriter would
                    // close the stream being returned.
                    writer.Flush();
                }
            }

            // Something went wrong here.
            return null;
        }
    }
}
