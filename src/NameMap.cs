/*
 * Holds a map from resource instance to name. It reads and writes the map as a version word and a
 * count, then for each entry the 64-bit instance, a length and that many ASCII bytes.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Xmods.DataLib
{
    /// <summary>
    /// The package's name map resource: a name for each resource instance.
    /// </summary>
    public class NameMap
    {
        Dictionary<ulong, string> names = new Dictionary<ulong, string>();

        public NameMap() { }

        public NameMap(BinaryReader br)
        {
            br.ReadUInt32();            // version
            int count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                ulong instance = br.ReadUInt64();
                int length = br.ReadInt32();
                // A repeated instance in the data keeps the last name read.
                names[instance] = Encoding.ASCII.GetString(br.ReadBytes(length));
            }
        }

        public string getName(ulong instance)
        {
            string name;
            // Gives null when the instance has no name.
            return names.TryGetValue(instance, out name) ? name : null;
        }

        public void addName(ulong instance, string name)
        {
            // Replaces any existing name for the instance rather than adding a second one.
            names[instance] = name;
        }

        public void WriteFile(BinaryWriter bw)
        {
            // Always writes version 1, whatever version was read.
            bw.Write(1u);
            bw.Write(names.Count);
            foreach (KeyValuePair<ulong, string> entry in names)
            {
                bw.Write(entry.Key);
                bw.Write(entry.Value.Length);
                bw.Write(Encoding.ASCII.GetBytes(entry.Value));
            }
            bw.Flush();
        }
    }
}
