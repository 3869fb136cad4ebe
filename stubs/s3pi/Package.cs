// Stand-in for the package library's s3pi.Package: reads and writes DBPF 2.0 packages whose
// resources are stored uncompressed, holding every resource in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using s3pi.Interfaces;

namespace s3pi.Package
{
    public class Package
    {
        class ResourceIndexEntry : TGIBlock, IResourceIndexEntry
        {
            public ResourceIndexEntry(IResourceKey key, byte[] data)
                : base(0, null, key.ResourceType, key.ResourceGroup, key.Instance) { Data = data; }
            public ushort Compressed { get; set; }
            public byte[] Data;
        }

        string path;
        List<ResourceIndexEntry> entries = new List<ResourceIndexEntry>();

        /// <summary>
        /// Reads the whole index and every resource into memory, then closes the file, and the
        /// readwrite flag is ignored; s3pi's package keeps its file open for later reads.
        /// </summary>
        public static Package OpenPackage(int APIversion, string packagePath, bool readwrite)
        {
            Package pkg = new Package();
            pkg.path = packagePath;
            using (BinaryReader br = new BinaryReader(File.OpenRead(packagePath)))
            {
                if (Encoding.ASCII.GetString(br.ReadBytes(4)) != "DBPF" || br.ReadUInt32() != 2)
                    throw new InvalidDataException("Not a DBPF 2.0 package: " + packagePath);
                br.BaseStream.Position = 36;
                uint count = br.ReadUInt32();
                br.BaseStream.Position = 64;
                uint indexPos = br.ReadUInt32();
                if (count == 0) return pkg;

                br.BaseStream.Position = indexPos;
                uint indexType = br.ReadUInt32();
                uint[] common = new uint[3];
                for (int bit = 0; bit < 3; bit++)
                    if ((indexType & (1u << bit)) != 0) common[bit] = br.ReadUInt32();
                for (uint n = 0; n < count; n++)
                {
                    uint[] tgi = new uint[3];
                    for (int bit = 0; bit < 3; bit++)
                        tgi[bit] = (indexType & (1u << bit)) != 0 ? common[bit] : br.ReadUInt32();
                    uint low = br.ReadUInt32();
                    uint pos = br.ReadUInt32();
                    uint size = br.ReadUInt32() & 0x7FFFFFFF;
                    br.ReadUInt32();
                    ushort compressed = br.ReadUInt16();
                    br.ReadUInt16();
                    // Compressed resources throw here, unlike s3pi, which decompresses them.
                    if (compressed != 0)
                        throw new NotSupportedException("This package library reads uncompressed packages only.");

                    long next = br.BaseStream.Position;
                    br.BaseStream.Position = pos;
                    byte[] data = br.ReadBytes((int)size);
                    br.BaseStream.Position = next;
                    TGIBlock key = new TGIBlock(0, null, tgi[0], tgi[1], ((ulong)tgi[2] << 32) | low);
                    pkg.entries.Add(new ResourceIndexEntry(key, data));
                }
            }
            return pkg;
        }

        public IResourceIndexEntry Find(Predicate<IResourceIndexEntry> match)
        {
            return entries.Find(match);
        }

        public List<IResourceIndexEntry> FindAll(Predicate<IResourceIndexEntry> match)
        {
            return entries.FindAll(match).ConvertAll(e => (IResourceIndexEntry)e);
        }

        public Stream GetResource(IResourceIndexEntry entry)
        {
            return new MemoryStream(((ResourceIndexEntry)entry).Data, false);
        }

        public void DeleteResource(IResourceIndexEntry entry)
        {
            entries.Remove((ResourceIndexEntry)entry);
        }

        public IResourceIndexEntry AddResource(IResourceKey key, Stream stream, bool rejectDups)
        {
            if (rejectDups && Find(e => e.ResourceType == key.ResourceType &&
                e.ResourceGroup == key.ResourceGroup && e.Instance == key.Instance) != null)
                return null;
            MemoryStream copy = new MemoryStream();
            stream.Position = 0;
            stream.CopyTo(copy);
            ResourceIndexEntry entry = new ResourceIndexEntry(key, copy.ToArray());
            entries.Add(entry);
            return entry;
        }

        public void SavePackage()
        {
            Write(path);
        }

        public void SaveAs(string path)
        {
            Write(path);
            this.path = path;
        }

        void Write(string path)
        {
            using (BinaryWriter bw = new BinaryWriter(File.Create(path)))
            {
                bw.Write(Encoding.ASCII.GetBytes("DBPF"));
                bw.Write(2u);
                bw.Write(new byte[28]);
                bw.Write((uint)entries.Count);
                bw.Write(0u);
                bw.Write((uint)(4 + 32 * entries.Count));
                bw.Write(new byte[12]);
                bw.Write(3u);
                long indexPosField = bw.BaseStream.Position;
                bw.Write(new byte[32]);

                List<uint> positions = new List<uint>();
                foreach (ResourceIndexEntry e in entries)
                {
                    positions.Add((uint)bw.BaseStream.Position);
                    bw.Write(e.Data);
                }
                uint indexPos = (uint)bw.BaseStream.Position;
                bw.Write(0u);
                for (int i = 0; i < entries.Count; i++)
                {
                    ResourceIndexEntry e = entries[i];
                    bw.Write(e.ResourceType);
                    bw.Write(e.ResourceGroup);
                    bw.Write((uint)(e.Instance >> 32));
                    bw.Write((uint)e.Instance);
                    bw.Write(positions[i]);
                    bw.Write((uint)e.Data.Length | 0x80000000);
                    bw.Write((uint)e.Data.Length);
                    // Every resource is written uncompressed whatever its Compressed value,
                    // whereas s3pi compresses entries marked as compressed.
                    bw.Write((ushort)0);
                    bw.Write((ushort)1);
                }
                bw.BaseStream.Position = indexPosField;
                bw.Write(indexPos);
            }
        }
    }
}
