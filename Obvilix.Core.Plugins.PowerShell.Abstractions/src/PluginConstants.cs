/*
 * Holds the string names for the PowerShell action, its input parameters and its setting. The
 * attributes on the plugin interface refer to these constants, so changing a value changes the
 * name those attributes carry.
 */
namespace Obvilix.Core.Plugins.PowerShell.Abstractions
{
    public static class Actions
    {
        public const string RunPowerShellScriptBlock = "RunPowerShellScriptBlock";
    }

    public static class Parameters
    {
        // PowerShell Remoting
        public const string ComputerNames = "Computer Names";
        public const string IpAddresses = "IP Addresses";
        public const string UserNames = "User Names";
        public const string Script = "Script";

        /// <summary>
        /// Each Show…Stream name labels a boolean input of RunPowerShellScriptBlock that defaults
        /// to false.
        /// </summary>
        public const string ShowErrorStream = "Show Error Stream";
        public const string ShowWarningStream = "Show Warning Stream";
        public const string ShowInformationStream = "Show Information Stream";
        public const string ShowDebugStream = "Show Debug Stream";
        public const string ShowVerboseStream = "Show Verbose Stream";
        public const string ShowProgressStream = "Show Progress Stream";

        // InProcess Powershell execution parameters
        public const string FunctionName = "Function Name";
        public const string Command = "Command";
    }

    public static class Settings
    {
        /// <summary>
        /// This value is the key of the system setting declared on IPowerShellPlugin with the
        /// default "false".
        /// </summary>
        public const string EnablePsRemoting = "EnablePSRemoting";
    }
}
