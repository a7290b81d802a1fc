// Stand-in for the Xceed compression library (Xceed.Compression.Formats): Licenser.LicenseKey and
// XceedCompressedStreamEx.Compress/Decompress of a byte array, done here with the framework's
// DeflateStream. The licence stays in force: this stand-in knows no valid key, so every key,
// including the placeholder "<XCEED_LICENSE_KEY>", is refused with a LicenseException on use, as
// the library refuses an invalid key.
using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;

namespace Xceed.Compression.Formats
{
    public static class Licenser
    {
        public static string LicenseKey { get; set; }

        internal static void Check(Type type)
        {
            if (!IsValid(LicenseKey))
                throw new LicenseException(type, null, "The license key '" + LicenseKey + "' is not valid for " + type.FullName + ".");
        }

        // No licence has been issued for this build, so no key is recognised.
        private static bool IsValid(string key)
        {
            return false;
        }
    }

    public static class XceedCompressedStreamEx
    {
        public static byte[] Compress(byte[] buffer)
        {
            Licenser.Check(typeof(XceedCompressedStreamEx));
            using (MemoryStream output = new MemoryStream())
            {
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
                    deflate.Write(buffer, 0, buffer.Length);
                return output.ToArray();
            }
        }

        public static byte[] Decompress(byte[] buffer)
        {
            Licenser.Check(typeof(XceedCompressedStreamEx));
            using (MemoryStream input = new MemoryStream(buffer))
            using (DeflateStream inflate = new DeflateStream(input, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                inflate.CopyTo(output);
                return output.ToArray();
            }
        }
    }
}
