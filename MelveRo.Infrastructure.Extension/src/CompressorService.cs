/*
 * Inflates GZip-compressed byte arrays in memory, and can also decode the result as UTF-8 text;
 * DecompressToUTF8 builds on Decompress.
 */
using MelveRo.Infrastructure.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace MelveRo.Infrastructure.Extension
{
    public class CompressorService : ICompressorService
    {
        public byte[] Decompress(byte[] bytes)
        {
            using var memoryStreamCompressed = new MemoryStream(bytes);
            using var memoryStreamDecompressed = new MemoryStream();

            // The whole compressed buffer is copied into the output stream; input that is not
            // valid GZip data makes this copy throw.
            using (var gzipStreamDecompressed = new GZipStream(memoryStreamCompressed, CompressionMode.Decompress))
                gzipStreamDecompressed.CopyTo(memoryStreamDecompressed);

            return memoryStreamDecompressed.ToArray();
        }

        public string DecompressToUTF8(byte[] bytes)
        {
            var decompressed = Decompress(bytes);

            // A UTF8Encoding built without arguments turns invalid byte sequences into replacement
            // characters instead of throwing.
            return new UTF8Encoding().GetString(decompressed);
        }
    }
}
