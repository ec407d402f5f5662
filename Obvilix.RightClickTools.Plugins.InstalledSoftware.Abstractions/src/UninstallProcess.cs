/*
 * Holds the result of the uninstall action, with three output parameters: the process ID, the
 * uninstall string and the return code.
 */
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.InstalledSoftware.Abstractions
{
    public class UninstallProcess : IObvilixPluginResult
    {
        /// <summary>
        /// This and ReturnCode are nullable, so a result can hold neither value.
        /// </summary>
        [OutputParameter("ProcessID")]
        public uint? ProcessID { get; set; }
        [OutputParameter(Parameters.UninstallString)]
        public string UninstallString { get; set; }
        [OutputParameter(Parameters.ReturnCode)]
        public uint? ReturnCode { get; set; }
    }
}
