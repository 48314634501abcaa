/*
 * Converts text to and from a Base64 string made of a 4-byte uncompressed length followed by GZip
 * data; Main uses it for reply payloads and ProcessMessage for request payloads. The length prefix
 * comes from BitConverter, so it follows the machine's byte order.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace com.evtaro.thuphi
{
    public static class ZipData
    {
        /// <summary>
        /// For example, a 1000-byte UTF-8 text yields E8 03 00 00 on little-endian machines,
        /// followed by the GZip bytes, all Base64-encoded.
        /// </summary>
        public static string CompressString(string text)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(text);
            var memoryStream = new MemoryStream();
            // leaveOpen true keeps memoryStream usable after the GZip stream is disposed, and
            // disposing it first is what writes the GZip footer.
            using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Compress, true))
            {
                gZipStream.Write(buffer, 0, buffer.Length);
            }

            memoryStream.Position = 0;

            var compressedData = new byte[memoryStream.Length];
            memoryStream.Read(compressedData, 0, compressedData.Length);

            var gZipBuffer = new byte[compressedData.Length + 4];
            Buffer.BlockCopy(compressedData, 0, gZipBuffer, 4, compressedData.Length);
            // The prefix is the uncompressed byte count, not the compressed one.
            Buffer.BlockCopy(BitConverter.GetBytes(buffer.Length), 0, gZipBuffer, 0, 4);
            return Convert.ToBase64String(gZipBuffer);
        }
        /// <summary>
        /// Reverses CompressString; any failure, including bad Base64, bad GZip data or input
        /// shorter than four bytes, surfaces as INVALID_CONTENT.
        /// </summary>
        public static string DecompressString(string compressedText)
        {
            try
            {
                Log.WriteLog("DecompressString");
                Log.WriteLog(compressedText);
                byte[] gZipBuffer = Convert.FromBase64String(compressedText);
                using (var memoryStream = new MemoryStream())
                {
                    int dataLength = BitConverter.ToInt32(gZipBuffer, 0);
                    if (dataLength < 0)
                        throw new InvalidDataException("dataLength");
                    memoryStream.Write(gZipBuffer, 4, gZipBuffer.Length - 4);

                    memoryStream.Position = 0;
                    using (var output = new MemoryStream())
                    {
                        using (var gZipStream = new GZipStream(memoryStream, CompressionMode.Decompress))
                        {
                            var chunk = new byte[4096];
                            int remaining = dataLength;
                            int read;
                            // Reads at most the declared length; a shorter stream ends the loop
                            // early and returns what was read.
                            while (remaining > 0 && (read = gZipStream.Read(chunk, 0, Math.Min(chunk.Length, remaining))) > 0)
                            {
                                output.Write(chunk, 0, read);
                                remaining -= read;
                            }
                        }

                        // GetBuffer can be larger than the data, so only Length bytes are decoded.
                        return Encoding.UTF8.GetString(output.GetBuffer(), 0, (int)output.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogError(ex.StackTrace);
                throw new Exception("INVALID_CONTENT");
            }
        }
    }
}
