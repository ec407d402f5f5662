/*
 * Declares the contract of the PowerShell server plugin: a system setting for PowerShell remoting
 * whose default is the string "false", and a single device action that runs a script block and
 * returns each result as a dictionary of names to values.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.Core.Plugins.PowerShell.Abstractions
{
    [Plugin("PowerShell")]
    [Setting(Name = Settings.EnablePsRemoting, DefaultValue = "false", Type = SettingType.System)]
    public interface IPowerShellPlugin : IObvilixServerPluginInterface
    {
        #region Public methods

        /// <summary>
        /// Input names come from Parameters constants except InputParameters and ComputerName,
        /// which are literals. Every stream flag defaults to false, computerName to empty and
        /// inputParameters to null, so callers may pass only script and callback.
        /// </summary>
        [DeviceAction(LicenseType.Auto, Name = Actions.RunPowerShellScriptBlock, AllowDirectExecution = false)]
        Task<IEnumerable<Dictionary<string, object>>> RunPowerShellScriptBlock([InputParameter(Parameters.Script)] string script, IGenericCallback callback, [InputParameter("InputParameters")] IEnumerable<KeyValuePair<string, object>> inputParameters = null, [InputParameter("ComputerName")] string computerName = "", [InputParameter(Parameters.ShowDebugStream)] bool showDebugStream = false, [InputParameter(Parameters.ShowErrorStream)] bool showErrorStream = false, [InputParameter(Parameters.ShowInformationStream)] bool showInformationStream = false, [InputParameter(Parameters.ShowVerboseStream)] bool showVerboseStream = false, [InputParameter(Parameters.ShowWarningStream)] bool showWarningStream = false, [InputParameter(Parameters.ShowProgressStream)] bool showProgressStream = false);

        #endregion
    }
}
