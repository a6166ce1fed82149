/*
 * Compresses and decompresses byte arrays with GZip; Decompress reverses Compress, so a round trip
 * returns the original bytes.
 */
using System.Linq;
using System.IO;
using System.IO.Compression;

namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    public class ViewStateHelper
    {
        public static byte[] Compress(byte[] data)
        {
            MemoryStream memoryStream = new MemoryStream();

            GZipStream compressedstream = new GZipStream(memoryStream, CompressionMode.Compress);
            compressedstream.Write(data, 0, data.Length);
            // Closing the GZip stream flushes its final block and footer into memoryStream;
            // reading before this would give truncated output. ToArray still works after the
            // MemoryStream is closed.
            compressedstream.Close();
            return memoryStream.ToArray();

        }


        public static byte[] Decompress(byte[] data)
        {

            MemoryStream source = new MemoryStream();
            source.Write(data, 0, data.Length);
            source.Position = 0;
            GZipStream reader = new GZipStream(source, CompressionMode.Decompress);
            MemoryStream mem = new MemoryStream();
            byte[] buffer = new byte[1024];
            while (true)
            {
                // Reads in 1 KB chunks until Read returns 0, so the decompressed size need not be
                // known in advance.
                var count = reader.Read(buffer, 0, buffer.Length);
                if (count <= 0) break;
                mem.Write(buffer, 0, count);

            }
            reader.Close();
            return mem.ToArray();

        }
    }
}
