/*
 * Options for the setrmsurl verb; ServerUrl is optional and stays null when omitted.
 */
using CommandLine;

namespace Obvilix.Core.ConsoleExtension.CommandLine
{
    [Verb("setrmsurl")]
    public class SetRmsUrlOptions
    {
        [Option('s', "serverurl", Required = false, HelpText = "The RMS Server URL")]
        public string ServerUrl { get; set; }
    }

}
