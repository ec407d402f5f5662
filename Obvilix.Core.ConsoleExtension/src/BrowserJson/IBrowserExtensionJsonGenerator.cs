namespace Obvilix.Core.ConsoleExtension.BrowserJson;

/// <summary>
/// Generates the menu structure of the console extension as json for the browser extension.
/// </summary>
public interface IBrowserExtensionJsonGenerator
{
    /// <summary>
    /// Generates the menu json for all registered features.
    /// </summary>
    /// <param name="outputFolder">Folder the menu json is written to.</param>
    void GenerateJson(string outputFolder);

    /// <summary>
    /// Generates the menu json for the given features.
    /// </summary>
    /// <param name="outputFolder">Folder the menu json is written to.</param>
    /// <param name="exportFeatures">Comma separated list of features to export, all features if empty.</param>
    void GenerateJson(string outputFolder, string? exportFeatures);
}
