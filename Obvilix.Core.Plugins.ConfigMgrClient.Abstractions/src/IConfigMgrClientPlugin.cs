using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.ConfigMgrClient.Abstractions
{
    /// <summary>
    /// Core contract of the "ConfigMgrClient" plug-in (implemented by ConfigMgrClientPlugin): triggers a
    /// ConfigMgr client schedule on a device. The Right Click Tools contract of the same plug-in name
    /// (Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions) has RunClientAction and the named cycles.
    /// </summary>
    [Plugin("ConfigMgrClient")]
    public interface IConfigMgrClientPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Triggers the client schedule <paramref name="guid"/>; with <paramref name="fullUpdate"/> the stored inventory
        /// status is cleared first (inventory schedules only).
        /// </summary>
        [DeviceAction(LicenseType.None, Name = Actions.RunClientActionCore, HideFromBuilderAction = true)]
        void RunClientActionCore([InputParameter("ComputerName")] string computerName,
            [InputParameter("Guid")] string guid, [InputParameter("FullUpdate")] bool fullUpdate = false);
    }

    public static class Actions
    {
        public const string RunClientActionCore = nameof(RunClientActionCore);
    }
}
