namespace Obvilix.Core.ConsoleExtension.XML
{
    /// <summary>
    /// Writes the console action and node XML files.
    /// </summary>
    public interface IConsoleXmlGenerator
    {
        void GenerateXml(string outputFolder, string assemblyPath = "");
    }
}
