using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.IntuneClient.Abstractions
{
    /// <summary>
    /// The Intune agent on a device (the Intune Management Extension), reached on the device itself;
    /// called by the console tool "Sync Intune App and Compliance Policy".
    /// </summary>
    [Plugin("IntuneClient")]
    public interface IIntuneClientPlugin : IObvilixServerPluginInterface
    {
        /// <summary>
        /// Has the device's Intune Management Extension check in for its apps and evaluate its compliance policies now.
        /// </summary>
        [DeviceAction(LicenseType.Standard, Name = Actions.SyncAppAndCompliance)]
        void SyncAppAndCompliance([InputParameter("ComputerName")] string computerName);
    }

    public static class Actions
    {
        public const string SyncAppAndCompliance = nameof(SyncAppAndCompliance);
    }
}
