/*
 * Declares how callers read and overwrite the PsExec path and the alternate Explorer path.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Settings {
    public interface IRightClickToolsSettingProvider {
        string GetPsExecPath();
        string GetAlternateExplorerPath();
        void SetPsExecPath(string psExecPath);
        void SetAlternateExplorerPath(string alternateExplorerPath);
    }
}
