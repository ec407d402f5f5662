using System;
using System.Linq;
using CommandLine;
using Obvilix.Core.ConsoleExtension.CommandLine;

namespace Obvilix.ConsoleExtension
{
    /// <summary>
    /// The verbs the program runs; one method per verb, each returning the exit code.
    /// </summary>
    internal interface IVerbHandlers
    {
        int RunAction(RunPluginOptions options);

        int GenerateXml(GenerateXmlOptions options);

        int GenerateBrowserExtensionJson(GenerateBrowserExtensionJsonOptions options);

        int RunBuilder(RunBuilderOptions options);

        int SetRmsUrl(SetRmsUrlOptions options);

        int RunUrl(Uri uri);
    }

    /// <summary>
    /// Parses the command line and hands it to its verb: a single absolute URL (not a file path) is a browser-extension
    /// launch; anything else goes through CommandLineParser, where runaction is the default verb.
    /// </summary>
    internal class VerbDispatcher
    {
        private readonly IVerbHandlers _handlers;

        public VerbDispatcher(IVerbHandlers handlers)
        {
            _handlers = handlers;
        }

        public int Run(string[] args)
        {
            if (args.Length == 1 && Uri.TryCreate(args[0], UriKind.Absolute, out var uri) && !uri.IsFile)
            {
                return _handlers.RunUrl(uri);
            }

            return Parser.Default
                .ParseArguments<RunPluginOptions, GenerateXmlOptions, GenerateBrowserExtensionJsonOptions, RunBuilderOptions, SetRmsUrlOptions>(args)
                .MapResult(
                    (RunPluginOptions o) => _handlers.RunAction(o),
                    (GenerateXmlOptions o) => _handlers.GenerateXml(o),
                    (GenerateBrowserExtensionJsonOptions o) => _handlers.GenerateBrowserExtensionJson(o),
                    (RunBuilderOptions o) => _handlers.RunBuilder(o),
                    (SetRmsUrlOptions o) => _handlers.SetRmsUrl(o),
                    errors => errors.Any(e => e.Tag == ErrorType.HelpRequestedError || e.Tag == ErrorType.HelpVerbRequestedError || e.Tag == ErrorType.VersionRequestedError) ? 0 : 1);
        }
    }
}
