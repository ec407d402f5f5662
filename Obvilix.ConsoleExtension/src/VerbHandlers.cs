using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.BrowserJson;
using Obvilix.Core.ConsoleExtension.CommandLine;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.ConsoleExtension.Plugins.Runner;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.XML;
using Serilog;

namespace Obvilix.ConsoleExtension
{
    /// <summary>
    /// Runs each verb with the code that exists for it. Verbs that show windows or need the console extension's
    /// host run inside a WPF application, which stays up while a plug-in's window is open.
    /// </summary>
    internal class VerbHandlers : IVerbHandlers
    {
        private static readonly Guid RunnerPluginId = Guid.Parse("f088576f-cbc5-46e8-a15b-50f166ac6c9a");

        /// <summary>
        /// An out-of-process plug-in: the input parameters come from the file OutOfProcessPluginExecutor wrote
        /// (DataContract XML) or from a JSON file.
        /// </summary>
        public int RunAction(RunPluginOptions options) => RunInApplication(async () =>
        {
            var inputs = ReadInputParameters(options);
            await StaticEntryPoint.ServiceProvider.GetRequiredService<InProcessPluginExecutor>().Start(options.Action, inputs);
        });

        public int GenerateXml(GenerateXmlOptions options) => RunInApplication(() =>
        {
            var services = StaticEntryPoint.ServiceProvider;
            var output = string.IsNullOrWhiteSpace(options.OutputDirectory)
                ? services.GetRequiredService<IOptions<CoreSettings>>().Value.XmlInstallPath
                : options.OutputDirectory;
            services.GetRequiredService<IConsoleXmlGenerator>().GenerateXml(output, options.AssemblyPath ?? string.Empty);
            return Task.CompletedTask;
        });

        public int GenerateBrowserExtensionJson(GenerateBrowserExtensionJsonOptions options) => RunInApplication(() =>
        {
            StaticEntryPoint.ServiceProvider.GetRequiredService<IBrowserExtensionJsonGenerator>().GenerateJson(options.OutputFolder, options.ExportFeatures);
            return Task.CompletedTask;
        });

        /// <summary>
        /// Runs a saved builder action through the runner plug-in; the runner reads the action name and the display
        /// switches from the control entries of the first parameter set.
        /// </summary>
        public int RunBuilder(RunBuilderOptions options) => RunInApplication(() =>
            StaticEntryPoint.ServiceProvider.GetRequiredService<InProcessPluginExecutor>().Start(RunnerPluginId, BuilderInputParameters(options)));

        /// <summary>
        /// Writes (or, without a URL, removes) the management-server URL the console extension reads
        /// (HKLM, 32-bit view); run elevated by the configure page and the first-run wizard.
        /// </summary>
        public int SetRmsUrl(SetRmsUrlOptions options)
        {
            using var hive = RegistryKey.OpenBaseKey(ObvilixConsoleExtensionRegistry.GetHive(), ObvilixConsoleExtensionRegistry.GetView());
            using var key = hive.CreateSubKey(ObvilixConsoleExtensionRegistry.GetKey());

            if (string.IsNullOrWhiteSpace(options.ServerUrl))
            {
                key.DeleteValue(ObvilixConsoleExtensionRegistry.GetValue(), false);
            }
            else
            {
                key.SetValue(ObvilixConsoleExtensionRegistry.GetValue(), options.ServerUrl.Trim(), RegistryValueKind.String);
            }

            return 0;
        }

        public int RunUrl(Uri uri) => RunInApplication(() => UrlParameterOptions.RunWithUrlParameters(uri));

        internal static InputParameters ReadInputParameters(RunPluginOptions options)
        {
            if (!string.IsNullOrWhiteSpace(options.InputFileName))
                return InputParameters.Deserialize(File.ReadAllText(options.InputFileName));

            if (!string.IsNullOrWhiteSpace(options.JsonInputFile))
                return InputParameters.DeserializeJson(File.ReadAllText(options.JsonInputFile));

            return new InputParameters();
        }

        internal static InputParameters BuilderInputParameters(RunBuilderOptions options)
        {
            var parameters = new Dictionary<string, object>();
            if (!string.IsNullOrWhiteSpace(options.BuilderJsonInputParameters))
            {
                foreach (var property in JObject.Parse(options.BuilderJsonInputParameters).Properties())
                {
                    parameters[property.Name] = property.Value is JValue value ? value.Value : property.Value.ToString(Formatting.None);
                }
            }

            parameters["__BuilderActionName"] = options.BuilderActionName;
            parameters["__DisableDisplayInput"] = options.DisableDisplayInput;
            parameters["__DisableDisplayOutput"] = options.DisableDisplayOutput;

            return new InputParameters
            {
                SiteServer = options.SiteServer,
                SiteCode = options.SiteCode,
                PluginMetadata = options.ResourceType,
                PluginGuid = RunnerPluginId,
                Parameters = { parameters },
            };
        }

        /// <summary>
        /// Runs the work once the WPF application has started; the program ends with it unless it left a window
        /// open, then when the last window closes.
        /// </summary>
        private static int RunInApplication(Func<Task> work)
        {
            var exitCode = 0;
            var application = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };
            application.Startup += async (sender, e) =>
            {
                try
                {
                    await work();
                }
                catch (Exception ex)
                {
                    Log.Logger.Error(ex, "The command failed.");
                    exitCode = 1;
                }

                if (application.Windows.Count == 0)
                    application.Shutdown(exitCode);
                else
                    application.ShutdownMode = ShutdownMode.OnLastWindowClose;
            };

            var code = application.Run();
            return exitCode != 0 ? exitCode : code;
        }
    }
}
