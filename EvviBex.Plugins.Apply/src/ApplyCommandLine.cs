/*
 * Runs the "Apply" command-line action, which pushes configuration onto the machine and then shuts
 * the WPF application down. With a filename argument, it reads an XML file of model data, copies
 * browser allow-list URLs into any shell replacement data, and gives each model to its wizard node
 * to load and apply, system settings first and then user settings. Without a filename, the
 * configuration manager applies the stored system and user configuration, and can first remove
 * profiles that were already applied. Profile directories are sanitized afterwards on both paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows;
using EvviBex.Models;
using EvviBex.Node.Base;
using EvviBex.Plugins.Base;

namespace EvviBex.Plugins.Apply
{
    public class ApplyCommandLine : ConfiguratorCommandLineBase
    {
        public ApplyCommandLine()
        {
        }

        public override string CommandLineParameter
        {
            get { return "Apply"; }
        }

        public override string CommandLineArguments
        {
            get { return "-filename=<path to source xml>"; }
        }

        public override void Load(IDictionary<string, string> arguments)
        {
            try
            {
                Logger.Debug("Load() - Start");
                var filename = "";
                // Only the presence of these keys matters, not their values. Force is used only on
                // the filename path, and rollback only on the stored-configuration path.
                var force = arguments.ContainsKey("force");
                var rollbackbeforeapply = arguments.ContainsKey("rollbackbeforeapply");
                if (arguments.ContainsKey("filename"))
                {
                    filename = arguments["filename"];
                    ApplyFilename(filename, force);
                    // Shutdown is requested before the return, but the finally block still runs
                    // afterwards and sanitizes the profiles.
                    Application.Current.Shutdown();
                    return;
                }

                var configurationManager = new Base.ConfigurationManager();
                if (rollbackbeforeapply)
                {
                    // Rollback removes user profiles before system profiles; applying then runs in
                    // the opposite order, system before user.
                    configurationManager.RemoveAppliedUserProfiles();
                    configurationManager.RemoveAppliedSystemProfiles();
                }
                configurationManager.ApplyConfiguration();
                configurationManager.ApplyUserConfiguration();
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so the sanitizer and the Shutdown call
                // below still run.
                Logger.Error("Load(): {e}", ex);
            }
            finally
            {
                Logger.Debug("Load(): End - Sanitizing profiles");
                ProfileSanitizer.SanitizeProfileDirectories();
            }

            Application.Current.Shutdown();
        }

        private void ApplyFilename(string fileName, bool force)
        {
            Logger.Debug("ApplyFilename() - Start");
            var xml = File.ReadAllText(fileName);
            // The XML is first read as a bare list of models. If that list is empty, it is read
            // again as a ModelData wrapper and its Data is used instead. If the wrapper or its
            // Data is null, nothing is applied.
            var modelDatas = ModelDataSerializer.Deserialize<IList<IModelData>>(xml, ModelDataSerializer.GetIModelTypes(), false);
            if (modelDatas.Count == 0)
            {
                modelDatas = ModelDataSerializer.Deserialize<ModelData>(xml, ModelDataSerializer.GetIModelTypes(), false)?.Data;
                if (modelDatas == null)
                {
                    Logger.Error($"Could not deserialize xml: {fileName}");
                    return;
                }
            }

            InternetBrowserWhitelistData internetBrowserWhitelistData = null;
            ShellReplacementData shellReplacementData = null;
            // If the file holds several models of one of these types, the last one wins.
            foreach (var data in modelDatas)
            {
                if (data is InternetBrowserWhitelistData)
                    internetBrowserWhitelistData = data as InternetBrowserWhitelistData;
                if (data is ShellReplacementData)
                    shellReplacementData = data as ShellReplacementData;
            }

            if (shellReplacementData != null)
            {
                // This has to happen before the apply loop so the shell replacement node receives
                // the URLs. With no whitelist model, or no site list, the allow list is set to
                // null.
                shellReplacementData.UrlAllowList = internetBrowserWhitelistData?.SiteWhitelist?.Select(s => s.URL).ToList();
            }
            foreach (var item in modelDatas)
            {
                try
                {
                    Logger.Debug($"ApplyFilename() - Loading model {item.ModelType}");
                    // get node implementation
                    var node = WizardNodeLoader.Get(item.ModelType);

                    // import it
                    Logger.Debug("ApplyFilename() - Loading data");
                    node.LoadModelData(item);

                    // try apply system config
                    Logger.Debug("ApplyFilename() - Checking if node system data is applied");
                    // A failing IsApplied check counts as not applied, so the node is applied
                    // anyway.
                    var isApplied = false;
                    try
                    {
                        isApplied = node.IsApplied();
                    }
                    catch
                    {
                        isApplied = false;
                    }

                    // Force skips only the system check. User configuration has no force override
                    // and is applied only when its own check returns false or throws.
                    if (force || !isApplied)
                    {
                        // apply it
                        Logger.Debug("ApplyFilename() - Calling node.Apply()");
                        node.Apply();
                    }

                    // try apply user config
                    Logger.Debug("ApplyFilename() - Checking if node user data is applied");
                    isApplied = false;
                    try
                    {
                        isApplied = node.IsUserConfigurationApplied();
                    }
                    catch
                    {
                        isApplied = false;
                    }

                    if (!isApplied)
                    {
                        Logger.Debug("ApplyFilename() - Calling node.ApplyUserConfiguration()");
                        node.ApplyUserConfiguration();
                    }
                }
                catch (Exception ex)
                {
                    // Errors are caught per model, so one failing node does not stop the remaining
                    // models from being applied.
                    Logger.Error("ApplyFilename(): {e}", ex);
                }
            }
        }

        /// <summary>
        /// Builds a WCF client for the local named-pipe configurator endpoint, using transport
        /// security. It returns null if creating the factory or the channel throws.
        /// </summary>
        private IConfiguratorService getConfiguratorProxy()
        {
            try
            {
                var address = new Uri(@"net.pipe://localhost/ConfiguratorService");
                var configuratorServiceBinding = new NetNamedPipeBinding()
                {
                    Security = { Mode = NetNamedPipeSecurityMode.Transport }
                };
                var factory = new ChannelFactory<IConfiguratorService>(configuratorServiceBinding, new EndpointAddress(address));
                return factory.CreateChannel();
            }
            catch
            {
                return null;
            }
        }
    }
}
