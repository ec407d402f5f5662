using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.ConsoleExtension.Node
{
    /// <summary>
    /// A device collection or collection folder in a dashboard's collection picker (ConfigMgrServer CollectionFolder rows).
    /// </summary>
    public class CmCollection
    {
        public string Name { get; set; }

        public string Id { get; set; }

        public string ParentId { get; set; }

        public CmObjectType Type { get; set; }

        public string Icon { get; set; }
    }
}
