/*
 * Names for the settings and input parameters that the plug-in interface binds. As with the action
 * names, nameof makes each value equal its identifier, so renaming a constant changes the bound
 * name.
 */
namespace Obvilix.Core.Plugins.ConfigMgrServer.Abstractions
{
    public static class CoreParameters
    {
        public const string CollectionID = nameof(CollectionID);

        public const string WakeOnLanPort = nameof(WakeOnLanPort);

        public const string Unicast = nameof(Unicast);

        public const string NumberOfPackets = nameof(NumberOfPackets);

        public const string ObvilixAction = nameof(ObvilixAction);

        public const string ScriptName = nameof(ScriptName);

        public const string ResourceIDs = nameof(ResourceIDs);

        public const string Computers = nameof(Computers);

        public const string Users = nameof(Users);
    }
}
