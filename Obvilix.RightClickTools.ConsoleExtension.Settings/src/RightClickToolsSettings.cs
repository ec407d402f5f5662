/*
 * Holds the two tool paths that the settings provider reads and writes.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Settings
{
    public class RightClickToolsSettings
    {
        public string AlternateWindowsExplorerPath { get; set; }
        public string PsExecPath { get; set; }
    }
}
