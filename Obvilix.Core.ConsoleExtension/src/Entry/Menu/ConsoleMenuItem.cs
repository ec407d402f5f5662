/*
 * Entry points that the ConfigMgr admin console calls for an extension menu action: Execute runs
 * the selected plugin, and UserHasPermission decides whether the action is offered. Both first
 * hook LoadFromSameFolder into the AppDomain's resolve events so that dependencies beside this
 * assembly can load. Both then find the plugin by the action's NamespaceGuid through the loader
 * held in StaticEntryPoint.ServiceProvider. Plugins that implement IConsoleAction handle either
 * call themselves. For any other plugin, Execute copies the site connection and the simple-typed
 * properties of every selected result into InputParameters, shows a cancellable progress window
 * while it does so, and passes the result to IPluginExecutor.Start.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Microsoft.ConfigurationManagement.AdminConsole;
using Microsoft.ConfigurationManagement.AdminConsole.Schema;
using ActionDescription = Microsoft.ConfigurationManagement.AdminConsole.Schema.ActionDescription;
using Microsoft.ConfigurationManagement.ManagementProvider;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.ProgressNotification;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;
using Obvilix.Core.ConsoleExtension.XML;
using Formatting = Newtonsoft.Json.Formatting;
using JsonConvert = Newtonsoft.Json.JsonConvert;

namespace Obvilix.Core.ConsoleExtension.Entry.Menu
{
    public static class ConsoleMenuItem
    {
        /// <summary>
        /// Maps each full requested assembly name to the loaded assembly. A null value records that
        /// no matching file was found, so a repeat request returns null without checking the disk
        /// again.
        /// </summary>
        private static readonly ConcurrentDictionary<string, Assembly> _assemblyCache = new ConcurrentDictionary<string, Assembly>();

        private static readonly Dictionary<Guid, Thread> _threads = new Dictionary<Guid, Thread>();
        /// <summary>
        /// Besides value types, property values of exactly these two types are the only ones passed
        /// on to plugins.
        /// </summary>
        private static readonly List<Type> _allowedTypes = new List<Type> { typeof(string[]), typeof(String) };


        /// <summary>
        /// Returns at once because the work runs on a thread-pool task, so every UI access inside
        /// goes through the WPF dispatcher.
        /// </summary>
        public static void Execute(object sender, ScopeNode scopeNode, ActionDescription action, IResultObject resultObject, PropertyDataUpdated dataUpdatedDelegate, Status status)
        {
            Task.Run(async () =>
            {
                AppDomain currentDomain = AppDomain.CurrentDomain;

                // Removing before adding keeps exactly one subscription of each handler however
                // many times an action runs, since removing a handler that is not subscribed does
                // nothing.
                currentDomain.AssemblyResolve -= LoadFromSameFolder;
                currentDomain.AssemblyResolve += LoadFromSameFolder;
                currentDomain.ReflectionOnlyAssemblyResolve -= LoadFromSameFolder;
                currentDomain.ReflectionOnlyAssemblyResolve += LoadFromSameFolder;
                currentDomain.TypeResolve -= LoadFromSameFolder;
                currentDomain.TypeResolve += LoadFromSameFolder;

                var guid = action.NamespaceGuid;

                var serviceProvider = StaticEntryPoint.ServiceProvider;

                var logger         = serviceProvider.GetRequiredService<ILogger<IPluginExecutor>>();
                var pluginExecutor = serviceProvider.GetRequiredService<IPluginExecutor>();
                var client         = serviceProvider.GetRequiredService<IObvilixClient>();
                var pluginLoader   = serviceProvider.GetRequiredService<IPluginLoader>();

                logger.BeginScope("Execute");

                // Any exception thrown before the try blocks below, for example from this lookup,
                // faults the task and is reported by the OnlyOnFaulted continuation at the end.
                var tool = pluginLoader.Get(guid);

                // If the plugin is already a ConsoleAction, just execute it, no need to implement additional parameter handling
                if (typeof(IConsoleAction).IsAssignableFrom(tool.Plugin.GetType()))
                {
                    ((IConsoleAction)tool.Plugin).Execute(
                        sender,
                        scopeNode,
                        action,
                        resultObject,
                        dataUpdatedDelegate,
                        status
                    );
                    return;
                }

                var messageBoxService = serviceProvider.GetRequiredService<IMessageBoxService>();

                try
                {
                    IProgressNotificationView progressView = null;
                    try
                    {
                        logger.LogDebug("Start");
                        // count stays zero if the connection manager cannot be read, and in that
                        // case the progress bar gets a maximum of zero.
                        int  count = 0;
                        // The Closing handler sets this on the UI thread, and the gathering loop
                        // reads it on this task's thread.
                        var cancel = false;
                        // A failed deserialization is only logged; execution continues, and the
                        // null-conditional access below copes with a null metadata object.
                        if (!ConsoleMetadata.TryDeserialize(out var consoleMetadata, action.DisplayDescription))
                        {
                            logger.LogWarning(
                                "Failed to deserialize console metadata for {ToolName}: {ToolMetadata}",
                                action.DisplayName,
                                action.DisplayDescription
                            );
                        }

                        var inputParameters = new InputParameters
                        {
                            ActionDisplayName = action.DisplayName,
                            PluginGuid        = action.NamespaceGuid,
                            PluginMetadata    = consoleMetadata?.ToolMetadata,
                        };
                        // Site code, provider name and selection count all come from the console's
                        // connection. If any of these reads throws, the site details fall back to
                        // the admin console's most-recently-used connection in the current user's
                        // registry, and count keeps its value of zero.
                        try
                        {
                            inputParameters.SiteCode =
                                resultObject.ConnectionManager.NamedValueDictionary["ConnectedSiteCode"] as string;
                            inputParameters.SiteServer =
                                resultObject.ConnectionManager.NamedValueDictionary["ProviderMachineName"] as
                                    string;

                            foreach (var key in resultObject.ConnectionManager.NamedValueDictionary.Keys)
                            {
                                logger.LogDebug(
                                    $"{key} = {resultObject.ConnectionManager.NamedValueDictionary[key]}");
                            }

                            count = resultObject.Count;
                        }
                        catch
                        {
                            // Registry.GetValue yields null when the key or value is absent, so
                            // SiteServer and SiteCode can end up null here.
                            inputParameters.SiteServer = Registry.GetValue(
                                @"HKEY_CURRENT_USER\Software\Microsoft\ConfigMgr10\AdminUI\MRU\1",
                                @"ServerName",
                                null
                                ) as string;
                            inputParameters.SiteCode  = Registry.GetValue(
                                @"HKEY_CURRENT_USER\Software\Microsoft\ConfigMgr10\AdminUI\MRU\1",
                                @"SiteCode",
                                null
                                ) as string;
                        }

                        // Publishes the site to the shared ConfigMgrConnectionInfo singleton,
                        // which the node controller also sets.
                        ConfigMgrConnectionInfo.Instance.SiteCode    = inputParameters.SiteCode;
                        ConfigMgrConnectionInfo.Instance.SmsProvider = inputParameters.SiteServer;
                        logger.LogDebug("PluginGuid = {PluginGuid}", guid);

                        // The progress window must be created and shown on the UI thread. Invoke
                        // blocks this task until that is done, so progressView is set before the
                        // loop uses it.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            progressView = serviceProvider.GetRequiredService<IProgressNotificationView>();
                            progressView.Title = $"Gathering Data - {tool.Plugin.DisplayName}";
                            progressView.ProgressText = "Gathering Device Information";
                            progressView.Maximum = count;
                            progressView.Minimum = 0;
                            progressView.ProgressValue = 0;
                            progressView.InProgress = true;
                            progressView.ButtonText = "Cancel";
                            progressView.ShowButton = true;
                            // The Cancel button only closes the window, which raises Closing and
                            // so sets the cancel flag.
                            progressView.ButtonCommand = new Obvilix.Windows.Input.Command(() =>
                            {
                                progressView.Close();
                            }, true);

                            // handle cancel event (from the view: close)
                            progressView.Closing += (s, e) =>
                            {
                                cancel = true;
                            };
                            progressView.Show();
                        });

                        logger.LogDebug("Gathering data for selected items");

                        if (resultObject != null)
                        {
                            // Builds one dictionary per selected item, in selection order, and
                            // appends each one to inputParameters.Parameters.
                            foreach (IResultObject result in resultObject)
                            {
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    // Progress advances before the cancel check, so the item being
                                    // skipped is still counted on the bar.
                                    progressView.ProgressValue += 1;
                                });
                                if (cancel)
                                {
                                    // Cancelling leaves the whole task, so the plugin is never
                                    // started; the finally block below still closes the progress
                                    // window.
                                    return;
                                }

                                var resultParameters = new Dictionary<String, Object>();
                                logger.LogDebug("Execute() - Investigating object class " + result.ObjectClass);
                                if (result != null)
                                {
                                    foreach (string propertyName in result.PropertyNames)
                                    {
                                        if (!String.IsNullOrEmpty(propertyName))
                                        {
                                            IQueryPropertyItem prop = result[propertyName];
                                            if (prop != null)
                                            {
                                                Type objType = null;
                                                if (prop.ObjectValue != null)
                                                {
                                                    objType = prop.ObjectValue.GetType();
                                                }

                                                if (objType != null)
                                                {
                                                    // For example, with properties Name (string),
                                                    // ResourceID (int) and one holding an object array,
                                                    // only Name and ResourceID are added, and the array
                                                    // property is only logged.
                                                    if (objType.IsValueType || _allowedTypes.Contains(objType))
                                                    {
                                                        resultParameters.Add(propertyName, prop.ObjectValue);
                                                    }
                                                    else
                                                    {
                                                        logger.LogDebug("Non Value type or uknown type detected: " +
                                                                        propertyName + " with type " + prop.GetType());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                inputParameters.Parameters.Add(resultParameters);
                            }
                        }

                        logger.LogDebug("Starting process");

                        // Start receives the plugin's Id rather than the action GUID. Because it
                        // is awaited, the finally block closes the progress window only after
                        // Start completes or fails.
                        await pluginExecutor.Start(tool.Id, inputParameters);
                        return;
                    }
                    catch (Exception e)
                    {
                        // Errors while gathering data or starting the plugin are logged and shown
                        // to the user here, instead of faulting the task.
                        logger.LogError(e, "Failed to execute the plugin", e);
                        messageBoxService.Show("Error: " + e.Message, "Error");
                        ;
                    }
                    finally
                    {
                        // progressView is still null when the failure came before the dispatcher
                        // call that creates it.
                        if (progressView != null)
                        {
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                progressView.Close();
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches whatever escapes the inner handlers, such as a failure in the
                    // message box or in the dispatcher call inside finally, and only logs it.
                    logger.LogError(ex, "Really failed to execute the plugin:", ex);
                }
            }).ContinueWith(t =>
            {
                // Runs only when the task faulted. It resolves its own logger and message box
                // because the task body's locals are not in scope here.
                var serviceProvider = StaticEntryPoint.ServiceProvider;
                serviceProvider.GetRequiredService<ILogger<IPluginExecutor>>().LogError(t.Exception, "Failed to execute the plugin");
                serviceProvider.GetRequiredService<IMessageBoxService>().Show("Error: " + t.Exception.GetBaseException().Message, "Error");
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Returns true without checking when no license is found or the permission cache is not
        /// yet loaded, and calls PopulatePermissions in both of those cases. Otherwise
        /// IConsoleAction plugins decide for themselves, and any other plugin is checked against
        /// the cached permission for the action's GUID. Any exception gives false.
        /// </summary>
        public static bool UserHasPermission(object sender, ScopeNode scopeNode, ActionDescription action,
                                             ResultObjectBase resultObject)
        {
            // Declared outside the try so the catch can log. It stays null if the failure happens
            // before the logger is resolved, which is why the catch uses ?.
            ILogger logger = null;
            try
            {
            AppDomain currentDomain = AppDomain.CurrentDomain;

            // Uses the same single-subscription pattern as Execute, since either entry point may
            // be the first one called.
            currentDomain.AssemblyResolve -= LoadFromSameFolder;
            currentDomain.AssemblyResolve += LoadFromSameFolder;
            currentDomain.ReflectionOnlyAssemblyResolve -= LoadFromSameFolder;
            currentDomain.ReflectionOnlyAssemblyResolve += LoadFromSameFolder;
            currentDomain.TypeResolve -= LoadFromSameFolder;
            currentDomain.TypeResolve += LoadFromSameFolder;

                var serviceProvider = StaticEntryPoint.ServiceProvider;
                logger = serviceProvider.GetRequiredService<ILogger<IPluginExecutor>>();
                logger.BeginScope("UserHasPermission");

                var guid = action.NamespaceGuid;

                var tool = serviceProvider.GetRequiredService<IPluginLoader>().Get(guid);

                var toolPermissions        = serviceProvider.GetRequiredService<IToolPermissionCache>();
                var flatpackLicenseChecker = serviceProvider.GetRequiredService<ILicenseCache>();

                if (!flatpackLicenseChecker.FindLicense())
                {
                    toolPermissions.PopulatePermissions();
                    return true;
                }

                if (!toolPermissions.PermissionsLoaded())
                {
                    toolPermissions.PopulatePermissions();
                    return true;
                }

                if (typeof(IConsoleAction).IsAssignableFrom(tool.Plugin.GetType()))
                {
                    return ((IConsoleAction)tool.Plugin).UserHasPermission(
                        sender,
                        scopeNode,
                        action,
                        resultObject
                    );
                }

                // The permission is looked up by the action's NamespaceGuid, not by tool.Id.
                var result = toolPermissions.HasPermission(guid);
                logger.LogDebug($"{guid}: Returning {result}");
                return result;
            }
            catch (Exception ex)
            {
                logger?.LogError(ex, "Failed to find permission for {PluginGuid}", action?.NamespaceGuid);
                // I don't want this to crash the entire tree menu if it fails
            }

            return false;
        }

        private static Assembly LoadFromSameFolder(object sender, ResolveEventArgs args)
        {
            if (_assemblyCache.ContainsKey(args.Name))
            {
                return _assemblyCache[args.Name];
            }

            string folderPath  = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string assemblyPath = Path.Combine(folderPath, new AssemblyName(args.Name).Name + ".dll");

            if (!File.Exists(assemblyPath))
            {
                // TryAdd fails only when another thread has already added the name, so the loop
                // ends after one pass and the method returns whichever entry was stored.
                while (!_assemblyCache.ContainsKey(args.Name))
                {
                    _assemblyCache.TryAdd(args.Name, null);
                }

                return _assemblyCache[args.Name];
            }

            Assembly assembly = Assembly.LoadFrom(assemblyPath);

            while (!_assemblyCache.ContainsKey(args.Name))
            {
                _assemblyCache.TryAdd(args.Name, assembly);
            }

            return _assemblyCache[args.Name];
        }
    }
}
