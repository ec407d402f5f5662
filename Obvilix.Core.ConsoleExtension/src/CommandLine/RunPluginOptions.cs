/*
 * Options for the runaction verb, which is marked as the default verb, so the parser uses it when
 * no verb name is given.
 */
using System;
using CommandLine;

namespace Obvilix.Core.ConsoleExtension.CommandLine
{
    [Verb("runaction", true)]
    public class RunPluginOptions
    {
        /// <summary>
        /// The value is parsed as a Guid, so text that is not a Guid fails parsing.
        /// </summary>
        [Option('p', "plugin", Required = true, HelpText = "The plugin to run")]
        public Guid Action { get; set; }

        [Option('i', "inputFileName", Required = false, HelpText = "The path to the input parameters file to use")]
        public string InputFileName { get; set; }

        [Option('j', "json-input-file", Required = false, HelpText = "The path that contains the JSON-serialized InputParameters.")]
        public string JsonInputFile { get; set; }


    }

}
