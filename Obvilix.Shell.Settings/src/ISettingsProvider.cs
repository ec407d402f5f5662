namespace Obvilix.Shell.Settings
{
    /// <summary>
    /// Represents a handler for interacting with application settings
    /// </summary>
    public interface ISettingsProvider
    {
        ObvilixShellSettings GetSettings();

        void SaveSettings(ObvilixShellSettings settings);
    }
}
