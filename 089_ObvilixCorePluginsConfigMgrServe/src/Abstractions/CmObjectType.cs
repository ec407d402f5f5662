namespace Obvilix.Core.Plugins.ConfigMgrServer.Abstractions
{
    public enum CmObjectType
    {
        Collection,
        Folder
    }
}
