/*
 * Keeps a process-wide map from model-type GUID to a single controller instance, filled by loading
 * node assemblies from the application folder. LoadAllWizardNodes must run before Get is useful;
 * until then every lookup returns null. All callers share one instance per ModelType, and
 * ConfigurationManager loads model data into it just before each Apply or rollback, so it holds
 * whichever model was loaded last.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Extensions.Logging;
using EvviBex.Node.Base;

#endregion

namespace EvviBex.Plugins.Base
{
    public static class WizardNodeLoader
    {
        /// <summary>
        /// The first registration wins: a later type with the same ModelType is ignored, and
        /// Guid.Empty is never used as a key.
        /// </summary>
        private static IDictionary<Guid, IConfiguratorController> RegisteredWizardNodes =
            new Dictionary<Guid, IConfiguratorController>();

        /// <summary>
        /// Returns null instead of throwing for an id that is not registered.
        /// </summary>
        public static IConfiguratorController Get(Guid id)
        {
            if (RegisteredWizardNodes.ContainsKey(id))
            {
                return RegisteredWizardNodes[id];
            }

            return null;
        }

        public static IEnumerable<IConfiguratorController> Get()
        {
            return RegisteredWizardNodes.Values;
        }

        public static void LoadAllWizardNodes(ILogger _logger)
        {
            // Only the top level of the base directory is scanned, in whatever order
            // Directory.GetFiles returns; that order decides which node wins when two share a
            // ModelType.
            foreach (var f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory,
                         @"EvviBex.Node.*.dll"))
            {
                _logger.LogDebug(@"LoadAllWizardNodes() - Loading " + f);
                LoadWizardNodesFromFile(f, _logger);
            }

            _logger.LogInformation(
                $"LoadAllWizardNodes() - Finished loading {RegisteredWizardNodes.Count} Wizard nodes");
        }

        public static void LoadWizardNodesFromFile(string fileName, ILogger _logger)
        {
            try
            {
                if (!File.Exists(fileName))
                {
                    return;
                }

                // A ReflectionTypeLoadException from GetTypes is raised outside the per-type try,
                // so it reaches the outer catch and the whole assembly contributes nothing.
                var assembly = Assembly.LoadFrom(fileName);
                foreach (var type in assembly.GetTypes())
                {
                    try
                    {
                        // Reflection treats interfaces as abstract, so only concrete classes are
                        // instantiated.
                        if (typeof(IConfiguratorController).IsAssignableFrom(type) && !type.IsAbstract)
                        {
                            // A class without a public parameterless constructor gets null here;
                            // the Invoke then throws, and the per-type catch logs it and continues
                            // with the next type.
                            var constructor = type.GetConstructor(Type.EmptyTypes);
                            if (constructor.Invoke(new object[] { }) is IConfiguratorController wizardNode)
                            {
                                if (wizardNode.ModelType != Guid.Empty)
                                {
                                    if (!RegisteredWizardNodes.ContainsKey(wizardNode.ModelType))
                                    {
                                        _logger.LogDebug("LoadWizardNodesFromFile() - Adding type " +
                                                         wizardNode.ModelType + " = " + wizardNode);
                                        RegisteredWizardNodes.Add(wizardNode.ModelType, wizardNode);
                                    }
                                }
                            }
                        }
                    }
                    catch (ReflectionTypeLoadException rtle)
                    {
                        _logger.LogError("LoadWizardNodesFromFile()", rtle);
                        foreach (var ex in rtle.LoaderExceptions)
                        {
                            _logger.LogError("LoadWizardNodesFromFile()", ex);
                        }
                    }
                    catch (Exception e)
                    {
                        _logger.LogError("LoadWizardNodesFromFile()", e);
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogError("LoadWizardNodesFromFile()", e);
            }
        }

        #region Nested type: LicenseLevel

        private enum LicenseLevel
        {
            None,
            LabManager,
            Configurator
        }

        #endregion
    }
}
