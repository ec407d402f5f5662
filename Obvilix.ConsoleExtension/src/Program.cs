using System;

namespace Obvilix.ConsoleExtension
{
    /// <summary>
    /// The console extension's companion program: runs the verbs of Obvilix.Core.ConsoleExtension.CommandLine
    /// (runaction for out-of-process plug-ins, generatexml, generatebrowserextensionjson, runbuilder, setrmsurl) and
    /// the browser-extension URL launch.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args) => new VerbDispatcher(new VerbHandlers()).Run(args);
    }
}
