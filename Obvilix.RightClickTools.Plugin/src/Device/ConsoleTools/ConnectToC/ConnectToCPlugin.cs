/*
 * Supplies a right-click tool whose only behaviour beyond its display name and Id is GetPath,
 * which returns the UNC path of a device's c$ administrative share.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.RightClickTools.ConsoleExtension.Settings;
using Obvilix.RightClickTools.Plugin.Device.OpenFolder;

namespace Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ConnectToC
{
    public class ConnectToCPlugin : OpenDeviceFolderBase
    {
        #region Constructor

        public ConnectToCPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities, IRightClickToolsSettingProvider rctSettingProvider, IReadOnlyPluginSettingProvider settingProvider) : base(
            serviceProvider, deviceUtilities, rctSettingProvider, settingProvider)
        {

        }

        #endregion

        #region Properties

        public override string DisplayName => "Connect to C$";
        public string Id => "0a914a13-50a3-49f8-bffd-7b07ed6fed2e";

        #endregion

        #region Methods

        /// <summary>
        /// The computer name is concatenated without checks, so "PC01" yields \\PC01\c$.
        /// </summary>
        public override string GetPath(string computerName)
        {
            return @"\\" + computerName + @"\c$";
        }

        #endregion
    }
}
