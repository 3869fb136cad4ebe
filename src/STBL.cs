/*
 * Parses, edits and writes one string table resource. It holds parallel key and text lists whose
 * indexes always match, so entry order survives a read, edit and write. Lookups scan the keys
 * linearly, and texts are stored as UTF-16 with a per-entry character count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Xmods.DataLib
{
    /// <summary>
    /// One language's string table: keys and texts kept in the resource's entry order.
    /// </summary>
    public class STBL
    {
        List<ulong> keys = new List<ulong>();
        List<string> texts = new List<string>();

        public STBL() { }

        public STBL(BinaryReader br)
        {
            // Header: a 4-byte magic, a version byte, a ushort, the 32-bit entry count, then a
            // ushort and a uint. None of these are checked, and only the count is kept.
            br.ReadBytes(4);            // "STBL"
            br.ReadByte();              // version
            br.ReadUInt16();
            uint count = br.ReadUInt32();
            br.ReadUInt16();
            br.ReadUInt32();
            for (uint i = 0; i < count; i++)
            {
                keys.Add(br.ReadUInt64());
                int length = br.ReadInt32();
                // The length counts UTF-16 code units, so twice that many bytes are read: a length
                // of 5 reads 10 bytes.
                texts.Add(Encoding.Unicode.GetString(br.ReadBytes(length * 2)));
            }
        }

        /// <summary>
        /// Copies the list contents, so later edits to either table leave the other unchanged.
        /// </summary>
        public STBL(STBL other)
        {
            keys.AddRange(other.keys);
            texts.AddRange(other.texts);
        }

        public int NumberStrings { get { return keys.Count; } }
        public ulong[] Keys { get { return keys.ToArray(); } }
        /// <summary>
        /// Keys become 16-digit upper-case hex, so 0x1A gives "000000000000001A".
        /// </summary>
        public string[] TextKeys { get { return keys.ConvertAll(k => k.ToString("X16")).ToArray(); } }
        public string[] TextStrings { get { return texts.ToArray(); } }

        public string getText(ulong key)
        {
            int i = keys.IndexOf(key);
            // A missing key gives an empty string, not null.
            return i < 0 ? "" : texts[i];
        }

        /// <summary>
        /// A new key is appended at the end, and an existing key has its text replaced in place.
        /// Add does the same, so a duplicate key never makes a second entry.
        /// </summary>
        public void Update(ulong key, string text)
        {
            int i = keys.IndexOf(key);
            if (i < 0)
            {
                keys.Add(key);
                texts.Add(text);
            }
            else texts[i] = text;
        }

        public void Add(ulong key, string text)
        {
            Update(key, text);
        }

        public void Remove(ulong key)
        {
            int i = keys.IndexOf(key);
            // An unknown key is ignored.
            if (i < 0) return;
            keys.RemoveAt(i);
            texts.RemoveAt(i);
        }

        public void WriteSTBL(BinaryWriter bw)
        {
            bw.Write(Encoding.ASCII.GetBytes("STBL"));
            // Writes version 2 and zeros into the header fields the reader skips, so the values
            // read there are not kept.
            bw.Write((byte)2);
            bw.Write((ushort)0);
            bw.Write((uint)keys.Count);
            bw.Write((ushort)0);
            bw.Write(0u);
            for (int i = 0; i < keys.Count; i++)
            {
                bw.Write(keys[i]);
                bw.Write(texts[i].Length);
                bw.Write(Encoding.Unicode.GetBytes(texts[i]));
            }
            bw.Flush();
        }
    }
}
