/*
 * Holds the arguments for the generatebrowserextensionjson verb, which the CommandLineParser
 * library fills from the command line.
 */
using CommandLine;

namespace Obvilix.Core.ConsoleExtension.CommandLine
{
    [Verb("generatebrowserextensionjson")]
    public class GenerateBrowserExtensionJsonOptions
    {
        [Option('o', "output", Required = true, HelpText = "The output folder for the JSON")]
        public string OutputFolder { get; set; }

        /// <summary>
        /// Kept as one raw string, so splitting it on commas is left to the code that reads it.
        /// </summary>
        [Option('f', "features", Required = false, HelpText = "Features and order to export the json in a comma deliminated list.")]
        public string ExportFeatures { get; set; }

       
    }

}
