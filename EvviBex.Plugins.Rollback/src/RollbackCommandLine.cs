/*
 * Runs the "Rollback" command-line mode. With a filename argument it deserializes a list of model
 * data from that file and rolls back the wizard node for each entry; without one it removes
 * applied user and system profiles through ConfigurationManager. Errors are logged, profile
 * directories are sanitized in the finally block, and the application is shut down.
 */
using EvviBex.Plugins.Base;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;

namespace EvviBex.Plugins.Rollback
{
    class RollbackCommandLine : ConfiguratorCommandLineBase
    {
        public RollbackCommandLine() : base()
        {
        }

        public override string CommandLineParameter { get { return "Rollback"; } }
        public override string CommandLineArguments { get { return "-filename=<path to config xml>"; } }


        public override void Load(IDictionary<string, string> arguments)
        {
            try
            {
                this.Logger.Debug("Load() - Start");

                string filename = "";
                // Only the presence of a "force" key matters; its value is ignored.
                bool force = arguments.ContainsKey("force");

                if (arguments.ContainsKey("filename"))
                {
                    filename = arguments["filename"];

                    RollbackFilename(filename, force);
                    Application.Current.Shutdown();
                    // Returning from inside try still runs the finally block, so profiles are
                    // sanitized on this path as well.
                    return;
                }

                ConfigurationManager manager = new ConfigurationManager();
                manager.RemoveAppliedUserProfiles();
                manager.RemoveAppliedSystemProfiles();
            }
            catch (Exception e)
            {
                this.Logger.Error("Load(): {e}", e);
            }
            finally
            {
                this.Logger.Debug("Load(): End - Sanitizing profiles");
                ProfileSanitizer.SanitizeProfileDirectories();
            }
            Application.Current.Shutdown();
        }

        private void RollbackFilename(string fileName, bool force)
        {
            var modelTypes = ModelDataSerializer.GetIModelTypes();

            var txt = File.ReadAllText(fileName);
            var Configuration = ModelDataSerializer.Deserialize<System.Collections.Generic.IList<EvviBex.Models.IModelData>>(txt, modelTypes, false);


            foreach (var config in Configuration)
            {
                try
                {
                    var node = WizardNodeLoader.Get(config.ModelType);
                    node.LoadModelData(config);

                    // Force makes RollBack run even when IsApplied is false; the
                    // user-configuration rollback on the next line is never forced.
                    if (force || node.IsApplied()) node.RollBack();
                    if (node.IsUserConfigurationApplied()) node.RollBackUserConfiguration();
                }
                catch (Exception e)
                {
                    // A failure on one entry is logged and the loop continues with the next.
                    this.Logger.Error("RollbackFilename(): {e}", e);
                }
            }
        }
    }
}
