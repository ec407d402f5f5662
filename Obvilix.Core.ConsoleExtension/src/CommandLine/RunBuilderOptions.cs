/*
 * Options for the runbuilder verb, naming a builder action, its inline JSON parameters, and the
 * site server and site code to run it against.
 */
using System;
using CommandLine;
using Obvilix.Core.Plugins;
using Obvilix.Core.Plugins.PowerShell;
using Obvilix.WPF.Wizard;
using Serilog;

namespace Obvilix.Core.ConsoleExtension.CommandLine
{
    [Verb("runbuilder")]
    public class RunBuilderOptions
    {
        /// <summary>
        /// This is JSON passed directly on the command line, not a file path, so shell quoting must
        /// keep it as one argument.
        /// </summary>
        [Option('b', "BuilderParameters", Required = true, HelpText = "Inline JSON for Builder Action parameters (Start Node to first node params).")]
        public string BuilderJsonInputParameters { get; set; }

        [Option('a', "BuilderActionName", Required = true, HelpText = "Name of the Builder Action to run.")]
        public string BuilderActionName { get; set; }

        [Option('p', "SmsProv", Required = true, HelpText = "SmsProvider.")]
        public string SiteServer { get; set; }

        [Option('c', "SiteCode", Required = true, HelpText = "SiteCode.")]
        public string SiteCode { get; set; }

        [Option('r', "ResourceType", Required = true, HelpText = "Resource Type.")]
        public string ResourceType { get; set; }

        /// <summary>
        /// Bool options are switches: absent means false, and giving -i alone sets it true.
        /// </summary>
        [Option('i', "DisableDisplayInput", Required = false, HelpText = "Run showing Input UI.")]
        public bool DisableDisplayInput { get; set; }

        [Option('o', "DisableDisplayOutput", Required = false, HelpText = "Show UI results view (Tabbed/Single/Two) based on builder action display type")]
        public bool DisableDisplayOutput { get; set; }
    }

}
