// Stand-in for the package library's s3pi.Interfaces: only the members that this program calls.
using System;

namespace s3pi.Interfaces
{
    public interface IResourceKey
    {
        uint ResourceType { get; }
        uint ResourceGroup { get; }
        ulong Instance { get; }
    }

    public interface IResourceIndexEntry : IResourceKey
    {
        ushort Compressed { get; set; }
    }

    public class TGIBlock : IResourceKey
    {
        /// <summary>
        /// The API version and change handler are ignored here; s3pi's TGIBlock keeps the handler
        /// to report changes.
        /// </summary>
        public TGIBlock(int APIversion, EventHandler handler, uint resourceType, uint resourceGroup, ulong instance)
        {
            ResourceType = resourceType;
            ResourceGroup = resourceGroup;
            Instance = instance;
        }

        public uint ResourceType { get; private set; }
        public uint ResourceGroup { get; private set; }
        public ulong Instance { get; private set; }

        public override string ToString()
        {
            return String.Format("0x{0:X8}-0x{1:X8}-0x{2:X16}", ResourceType, ResourceGroup, Instance);
        }
    }
}
