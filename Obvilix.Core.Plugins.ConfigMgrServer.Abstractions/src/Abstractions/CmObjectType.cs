namespace Obvilix.Core.Plugins.ConfigMgrServer.Abstractions
{
    public enum CmObjectType
    {
        Collection,
        Folder,
        /// <summary>The console's name for a collection here (Obvilix.RightClickTools.ConsoleExtension): every collection this plug-in lists is a device collection.</summary>
        DeviceCollection = Collection
    }
}
