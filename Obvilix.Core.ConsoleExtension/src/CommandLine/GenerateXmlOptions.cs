/*
 * Options for the generatexml verb; both are optional, so either may be null when the caller reads
 * them.
 */
using CommandLine;

namespace Obvilix.Core.ConsoleExtension.CommandLine
{
    [Verb("generatexml")]
    public class GenerateXmlOptions
    {
        [Option('a', "assemblypath", Required = false, HelpText = "The assembly path to use for Obvilix assemblies.")]
        public string AssemblyPath { get; set; }

        [Option('o', "output", Required = false, HelpText = "The output folder for the XML")]
        public string OutputDirectory { get; set; }
    }

}
