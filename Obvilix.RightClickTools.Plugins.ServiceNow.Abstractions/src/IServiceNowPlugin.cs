using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ServiceNow.Abstractions
{
    public static class Actions
    {
        public const string OpenComputerInServiceNow = nameof(OpenComputerInServiceNow);
        public const string OpenUserInServiceNow = nameof(OpenUserInServiceNow);
    }

    /// <summary>
    /// The console opens the device or user in the ServiceNow instance named by the plug-in setting
    /// "ServiceNowInstanceURL"; the server actions exist so that permissions can be granted on them.
    /// </summary>
    [Plugin("ServiceNow")]
    public interface IServiceNowPlugin : IObvilixServerPluginInterface
    {
        [DeviceAction(LicenseType.Pro, Name = Actions.OpenComputerInServiceNow, HideFromBuilderAction = true, SkipComputerPrerequisites = true)]
        void OpenComputerInServiceNow([InputParameter("ComputerName")] string ComputerName);

        [UserAction(LicenseType.Pro, Name = Actions.OpenUserInServiceNow, HideFromBuilderAction = true)]
        void OpenUserInServiceNow([InputParameter("UserName")] string UserName);
    }
}
