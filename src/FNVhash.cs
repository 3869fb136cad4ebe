/*
 * Computes the 32- and 64-bit FNV-1 hashes of a text after lower-casing it and encoding it as
 * UTF-8, so texts that differ only in letter case hash the same.
 */
using System.Text;

namespace Xmods.Tools
{
    /// <summary>
    /// FNV-1 hashes of a text's bytes in lower case.
    /// </summary>
    public static class FNVhash
    {
        public static uint FNV32(string text)
        {
            uint hash = 0x811C9DC5;
            foreach (byte b in Encoding.UTF8.GetBytes(text.ToLowerInvariant()))
            {
                // FNV-1 order: multiply by the prime, then XOR in the byte. An empty text returns
                // the starting value unchanged.
                hash *= 0x01000193u;
                hash ^= b;
            }
            return hash;
        }

        public static ulong FNV64(string text)
        {
            ulong hash = 0xCBF29CE484222325;
            foreach (byte b in Encoding.UTF8.GetBytes(text.ToLowerInvariant()))
            {
                hash *= 0x00000100000001B3;
                hash ^= b;
            }
            return hash;
        }
    }
}
