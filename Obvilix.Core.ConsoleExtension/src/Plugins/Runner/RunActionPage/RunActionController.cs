/*
 * Turns the wizard's final page into an ObvilixAction request. It reads the schedule fields from
 * its view model and walks back through the earlier wizard pages to find any launcher pages. It
 * then expands the selected console items into one input-parameter dictionary per target,
 * resolving devices, users, collections, deployments and software updates into concrete machines
 * or users through WQL queries against the site provider namespace built from the site server and
 * site code. Each target dictionary gets site values and the user's answers for missing
 * parameters, which override any same-named key. When scheduling is on, the resulting action is
 * wrapped as the parameters of a task-scheduler action instead of being returned directly.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.DeploymentLauncherPage;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using MelvoTro.root.sms.site;
using Obvilix.WPF.Wizard;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.RunActionPage
{
    /// <summary>
    /// Wizard node controller that owns the run-action page and its view model. It exposes
    /// IsInputComplete for the wizard and builds the final request through GetObvilixActionAsync,
    /// which depends on the Previous chain of earlier controllers already being linked.
    /// </summary>
    public class RunActionController : WizardNodeControllerBase
    {
        /// <summary>
        /// Holds the schedule settings the page binds to. Every read of ScheduleAction, TaskName,
        /// the dates and the repeat interval goes through it at call time.
        /// </summary>
        private readonly RunActionViewModel _vm;
        private readonly RunActionPage _page;
        /// <summary>
        /// Turns each WMI result object into the computer FQDN and IP address stored in the target
        /// dictionaries and in ConfigMgrObject entries.
        /// </summary>
        private readonly IDeviceUtilities _deviceUtilities;
        /// <summary>
        /// Receives the WQL text of application deployment queries at debug level, and warnings for
        /// result rows that are skipped.
        /// </summary>
        private readonly ILogger<RunActionController> _logger;

        /// <summary>
        /// Creates its own page and view model and binds them, so the controller owns both for its
        /// lifetime. Scheduling is offered only when the server URL provider returns a non-blank
        /// URI; for null, empty or whitespace it is disabled.
        /// </summary>
        public RunActionController(
            ICommand finish, IDeviceUtilities deviceUtilities,
            ILogger<RunActionController> logger,
            IObvilixServerUrlProvider urlProvider)
        {
            Finish = finish;
            _deviceUtilities = deviceUtilities;

            _page = new RunActionPage();

            _vm = new RunActionViewModel()
            {
                ScheduledTaskEnabled = !string.IsNullOrWhiteSpace(urlProvider.GetServerUri())
            };

            _page.DataContext = _vm;
            Page = _page;

            // The handler is attached after the initializer has set ScheduledTaskEnabled, so that
            // first assignment raises no completeness notification.
            _vm.PropertyChanged += Vm_PropertyChanged;
            _logger = logger;
        }

        /// <summary>
        /// Re-raises IsInputComplete whenever one of the two properties it depends on changes, so
        /// anything bound to completeness refreshes. Other view model changes, such as the dates or
        /// repeat interval, are ignored.
        /// </summary>
        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(RunActionViewModel.ScheduleAction) ||
               e.PropertyName == nameof(RunActionViewModel.TaskName))
            {
                OnPropertyChanged(nameof(IsInputComplete));
            }
        }

        /// <summary>
        /// Input is complete when scheduling is off, or when it is on and a task name is set.
        /// Example: ScheduleAction true with TaskName "" gives false; the same with "Nightly" gives
        /// true. A whitespace-only name counts as complete because only null or empty is checked.
        /// </summary>
        public override bool IsInputComplete
        {
            get
            {
                if (!_vm.ScheduleAction)
                    return true;
                if (!String.IsNullOrEmpty(_vm.TaskName))
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Reports the schedule switch as it stands when called, read straight from the view model.
        /// </summary>
        public bool IsScheduled()
        {
            return _vm.ScheduleAction;
        }

        /// <summary>
        /// Escapes a value for a single-quoted WQL string literal: backslashes are doubled first,
        /// then each single quote gets a backslash in front. The order matters, since escaping
        /// quotes first would let the second step double the backslash just added. Example: a'b\c
        /// becomes a\'b\\c. A null value returns null, which the string concatenations below then
        /// treat as empty.
        /// </summary>
        private static string EscapeWql(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        /// <summary>
        /// Builds the final request: finds launcher pages earlier in the wizard, builds the plain
        /// action from the selection and user answers, and wraps it in a scheduling action when the
        /// schedule switch is on.
        /// </summary>
        public async Task<ObvilixAction> GetObvilixActionAsync(InputParameters parameters, IList<InputParameterBuilder> missingParameters, BuilderAction builderAction)
        {
            // Each launcher stays null unless a page of that exact type is found in the Previous
            // chain; the nulls are passed on unchanged to the expanders.
            DeploymentLauncherController deploymentLauncher = null;
            SoftwareUpdateLauncherController softwareUpdateLauncher = null;
            SoftwareUpdateDeploymentLauncherController softwareUpdateDeploymentLauncher = null;
            SoftwareUpdateGroupLauncherController softwareUpdateGroupLauncher = null;

            // Walks the Previous chain back to the first page. Because every match overwrites the
            // variable, the page farthest back of each type wins if a type appears twice.
            for (IWizardNodeController currentPage = Previous; currentPage != null; currentPage = currentPage.Previous)
            {
                if (currentPage is DeploymentLauncherController)
                    deploymentLauncher = currentPage as DeploymentLauncherController;
                if (currentPage is SoftwareUpdateLauncherController)
                    softwareUpdateLauncher = currentPage as SoftwareUpdateLauncherController;
                if (currentPage is SoftwareUpdateDeploymentLauncherController)
                    softwareUpdateDeploymentLauncher = currentPage as SoftwareUpdateDeploymentLauncherController;
                if (currentPage is SoftwareUpdateGroupLauncherController)
                    softwareUpdateGroupLauncher = currentPage as SoftwareUpdateGroupLauncherController;
            }

            // When scheduling, the inner action built below is not returned itself; its plugin,
            // name and parameter list are packed into a single dictionary for the TaskScheduler
            // plugin's ScheduleTask action.
            if (_vm.ScheduleAction)
            {
                ObvilixAction obvilixAction = new ObvilixAction
                {
                    Plugin = "TaskScheduler",
                    Name = "ScheduleTask"
                };

                var action = await GetObvilixActionAsync(parameters, missingParameters, builderAction, deploymentLauncher, softwareUpdateLauncher, softwareUpdateDeploymentLauncher, softwareUpdateGroupLauncher);
                // Dates are converted to UTC before sending. EndDate is optional and stays null
                // when unset, while StartDate is always converted.
                Dictionary<string, object> taskParameters = new Dictionary<string, object>
                {
                    { "Plugin", action.Plugin },
                    { "Action", action.Name },
                    { "InputParameters", action.Parameters },
                    { "DisplayName", _vm.TaskName },
                    { "StartDate", _vm.StartDate.ToUniversalTime() },
                    { "EndDate", _vm.EndDate?.ToUniversalTime() },
                    { "RepeatInterval", _vm.RepeatInterval }
                };
                // The scheduling action carries exactly one parameter dictionary, whatever the
                // number of targets in the inner action; those targets travel inside it under
                // InputParameters.
                obvilixAction.Parameters = new List<Dictionary<string, object>>
                {
                    taskParameters
                };

                return obvilixAction;
            }

            return await GetObvilixActionAsync(parameters, missingParameters, builderAction, deploymentLauncher, softwareUpdateLauncher, softwareUpdateDeploymentLauncher, softwareUpdateGroupLauncher);
        }

        /// <summary>
        /// Builds the RunSavedAction request for the BuilderAction plugin. User answers for missing
        /// parameters are collected first, then either merged into per-target dictionaries expanded
        /// from the selection in InputParameters or, when there is no selection, put into one
        /// dictionary along with the site read from the registry.
        /// </summary>
        private async Task<ObvilixAction> GetObvilixActionAsync(InputParameters InputParameters, IList<InputParameterBuilder> missingParameters, BuilderAction builderAction, DeploymentLauncherController deploymentLauncher, SoftwareUpdateLauncherController softwareUpdateLauncher, SoftwareUpdateDeploymentLauncherController softwareUpdateDeploymentLauncher, SoftwareUpdateGroupLauncherController softwareUpdateGroupLauncher)
        {
            Dictionary<string, object> userInputs = new Dictionary<string, object>();
            // Each missing parameter contributes one entry keyed by its name, so two parameters
            // with the same name would make Dictionary.Add throw. A custom string list provider
            // contributes its Value property; any other provider is asked through GetValue(null).
            foreach (InputParameterBuilder parameter in missingParameters)
            {
                CustomStringListParameterValueProvider valueProvider = parameter.ValueProvider as CustomStringListParameterValueProvider;
                if (valueProvider != null)
                {
                    string value = valueProvider.Value;
                    userInputs.Add(parameter.Name, value);
                }
                else
                {
                    userInputs.Add(parameter.Name, parameter.ValueProvider.GetValue(null));
                }
            }

            // Reads the ServerName and SiteCode values from the current user's ConfigMgr admin
            // console MRU registry key. A missing key or value, or a non-string value, yields
            // null. Both are used only in the branch with no selection.
            string siteServer = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\ConfigMgr10\\AdminUI\\MRU\\1", "ServerName", null) as string;
            string siteCode = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\ConfigMgr10\\AdminUI\\MRU\\1", "SiteCode", null) as string;
            ObvilixAction obvilixAction = new ObvilixAction
            {
                Plugin = "BuilderAction",
                Name = "RunSavedAction",
                Parameters = new List<Dictionary<string, object>>()
            };
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            // With a selection, the builder action type picks the expander; a type not named below
            // leaves the list empty. The checks are separate ifs, but each type matches at most
            // one of them.
            if (InputParameters != null)
            {
                if (builderAction.Type == BuilderActionType.GenericAction)
                {
                    list = GetGenericInputParameters(InputParameters, userInputs, builderAction);
                }

                if (builderAction.Type == BuilderActionType.DeviceAction || builderAction.Type == BuilderActionType.DeviceCollectionAction)
                {
                    // Device and device-collection actions both go through the device dispatcher,
                    // which receives the launcher pages so deployment and update views can apply
                    // their status filters.
                    list = await GetDeviceActionInputParametersAsync(InputParameters, userInputs, builderAction, deploymentLauncher, softwareUpdateLauncher, softwareUpdateDeploymentLauncher, softwareUpdateGroupLauncher);
                }

                if (builderAction.Type == BuilderActionType.UserAction || builderAction.Type == BuilderActionType.UserCollectionAction)
                {
                    list = await GetUserActionInputParametersAsync(InputParameters, userInputs, builderAction);
                }

                // Each expanded target becomes one entry pairing the action's UniqueID with that
                // target's dictionary.
                foreach (Dictionary<string, object> item in list)
                {
                    obvilixAction.Parameters.Add(new Dictionary<string, object>
                    {
                        {
                            "ActionGuid",
                            builderAction.UniqueID
                        },
                        {
                            "InputParameters",
                            item
                        }
                    });
                }
                // Guarantees at least one entry: when the expander found no targets, the action
                // still runs once with empty input parameters.
                if (obvilixAction.Parameters.Count == 0)
                {
                    obvilixAction.Parameters.Add(new Dictionary<string, object>
                    {
                        { "ActionGuid", builderAction.UniqueID },
                        { "InputParameters", new Dictionary<string, object>() }
                    });
                }
            }
            else
            {
                // Without a selection, a single entry is built from the registry site values plus
                // every user answer. A user answer named SiteCode or SmsProvider would collide and
                // make Add throw, unlike the merging loops elsewhere, which overwrite.
                Dictionary<string, object> dictionary = new Dictionary<string, object>
                {
                    {
                        "SiteCode",
                        siteCode
                    },
                    {
                        "SmsProvider",
                        siteServer
                    }
                };
                foreach (KeyValuePair<string, object> item in userInputs)
                {
                    dictionary.Add(item.Key, item.Value);
                }
                obvilixAction.Parameters.Add(new Dictionary<string, object>
                {
                    {
                        "ActionGuid",
                        builderAction.UniqueID
                    },
                    {
                        "InputParameters",
                        dictionary
                    }
                });
            }
            return obvilixAction;
        }

        /// <summary>
        /// Expands user-type selections into one dictionary per user. The menu type is parsed from
        /// PluginMetadata inside the loop, once per parameter, with the same value each time; if
        /// parsing fails, result holds default(MenuType) and the switch acts only if that value is
        /// one of its cases.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> GetUserActionInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction)
        {
            string siteCode = InputParameters.SiteCode;
            string siteServer = InputParameters.SiteServer;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
                Enum.TryParse<MenuType>(InputParameters.PluginMetadata, out var result);
                switch (result)
                {
                    // A directly selected user: the user name and domain come from the selection's
                    // own dictionary through User.GetUser, which is called once for each of the
                    // two fields.
                    case MenuType.User:
                        {
                            Dictionary<string, object> dictionary = new Dictionary<string, object>
                            {
                                {
                                    "ActionGuid",
                                    builderAction.UniqueID
                                },
                                {
                                    "SiteCode",
                                    siteCode
                                },
                                {
                                    "SmsProvider",
                                    siteServer
                                },
                                {
                                    "UserName",
                                    global::Obvilix.Core.ConsoleExtension.Shared.User.GetUser(parameter).QualifiedUserName
                                },
                                {
                                    "Domain",
                                    global::Obvilix.Core.ConsoleExtension.Shared.User.GetUser(parameter).Domain
                                }
                            };
                            // ResourceID is copied as a string only for user-collection actions
                            // and only when the selection carries that key; a null value stays
                            // null.
                            if (builderAction.Type == BuilderActionType.UserCollectionAction && parameter.ContainsKey("ResourceID"))
                            {
                                dictionary.Add("ResourceID", parameter["ResourceID"]?.ToString());
                            }
                            // User answers overwrite same-named keys. Example: a user answer named
                            // Domain with value CORP replaces the Domain taken from GetUser.
                            foreach (KeyValuePair<string, object> userInput in userInputs)
                            {
                                if (!dictionary.ContainsKey(userInput.Key))
                                {
                                    dictionary.Add(userInput.Key, userInput.Value);
                                    continue;
                                }
                                dictionary[userInput.Key] = userInput.Value;
                            }
                            list.Add(dictionary);
                            break;
                        }
                    // A selected user collection: every member is queried from the site provider
                    // and becomes its own target dictionary, so one selected collection with 12
                    // members yields 12 dictionaries.
                    case MenuType.UserCollection:
                        {
                            // The CollectionID is escaped before being placed in the WQL literal.
                            // A missing or null CollectionID makes this line throw before any
                            // query runs.
                            ObjectQuery query = new ObjectQuery("SELECT SMS_R_User.* FROM SMS_R_User JOIN SMS_FullCollectionMembership ON SMS_R_User.ResourceID = SMS_FullCollectionMembership.ResourceID WHERE SMS_FullCollectionMembership.CollectionID = '" + EscapeWql(parameter["CollectionID"].ToString()) + "'");
                            // The namespace path has the form \\server\root\sms\site_code; for
                            // server SRV01 and code ABC it reads \\SRV01\root\sms\site_ABC.
                            ManagementScope scope = new ManagementScope("\\\\" + siteServer + "\\root\\sms\\site_" + siteCode);
                            // Connecting explicitly means an unreachable provider or wrong site
                            // code throws here, before the searcher is created.
                            scope.Connect();
                            using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

                            using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                            foreach (ManagementObject item in managementObjectCollection)
                            {
                                // Copies every WMI property into a name-to-value dictionary, so
                                // the member can be passed to User.GetUser and checked for
                                // ResourceID in the same way as a directly selected user.
                                IDictionary<string, object> member = item.Properties.Cast<PropertyData>().ToDictionary(p => p.Name, p => p.Value);
                                Dictionary<string, object> dictionary = new Dictionary<string, object>
                                {
                                    {
                                        "ActionGuid",
                                        builderAction.UniqueID
                                    },
                                    {
                                        "SiteCode",
                                        siteCode
                                    },
                                    {
                                        "SmsProvider",
                                        siteServer
                                    },
                                    {
                                        "UserName",
                                        global::Obvilix.Core.ConsoleExtension.Shared.User.GetUser(member).QualifiedUserName
                                    },
                                    {
                                        "Domain",
                                        global::Obvilix.Core.ConsoleExtension.Shared.User.GetUser(member).Domain
                                    }
                                };
                                if (builderAction.Type == BuilderActionType.UserCollectionAction && member.ContainsKey("ResourceID"))
                                {
                                    dictionary.Add("ResourceID", member["ResourceID"]?.ToString());
                                }
                                foreach (KeyValuePair<string, object> userInput in userInputs)
                                {
                                    if (!dictionary.ContainsKey(userInput.Key))
                                    {
                                        dictionary.Add(userInput.Key, userInput.Value);
                                        continue;
                                    }
                                    dictionary[userInput.Key] = userInput.Value;
                                }
                                list.Add(dictionary);
                            }
                            break;
                        }
                }
            }
            return list;
        }

        /// <summary>
        /// Dispatches device-type selections by the menu the action was launched from. Device
        /// collections, malware and client health views all go through the collection expander;
        /// each deployment and software-update view receives the launcher page found earlier, which
        /// supplies its status switches. Any other menu type returns an empty list.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> GetDeviceActionInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, DeploymentLauncherController deploymentLauncher, SoftwareUpdateLauncherController softwareUpdateLauncher, SoftwareUpdateDeploymentLauncherController softwareUpdateDeploymentLauncher, SoftwareUpdateGroupLauncherController softwareUpdateGroupLauncher)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            // Parsed once here, since every parameter of one selection shares the same
            // PluginMetadata; a failed parse leaves default(MenuType).
            Enum.TryParse<MenuType>(InputParameters.PluginMetadata, out var result);
            switch (result)
            {
                case MenuType.Device:
                    list = await GetDeviceNodeInputParametersAsync(InputParameters, userInputs, builderAction);
                    break;
                case MenuType.DeviceCollection:
                case MenuType.MalwareDetected:
                case MenuType.ClientHealth:
                    list = await GetDeviceCollectionNodeInputParametersAsync(InputParameters, userInputs, builderAction);
                    break;
                case MenuType.Deployment:
                    list = await GetDeploymentNodeInputParametersAsync(InputParameters, userInputs, builderAction, deploymentLauncher);
                    break;
                case MenuType.SoftwareUpdate:
                    list = await GetSoftwareUpdateNodeInputParametersAsync(InputParameters, userInputs, builderAction, softwareUpdateLauncher);
                    break;
                case MenuType.SoftwareUpdateDeployment:
                    list = await GetSoftwareUpdateDeploymentNodeInputParametersAsync(InputParameters, userInputs, builderAction, softwareUpdateDeploymentLauncher);
                    break;
                case MenuType.SoftwareUpdateGroup:
                    list = await GetSoftwareUpdateGroupNodeInputParametersAsync(InputParameters, userInputs, builderAction, softwareUpdateGroupLauncher);
                    break;
            }

            return list;
        }

        /// <summary>
        /// Expands collection-like selections into one dictionary per member device. The menu type
        /// is parsed again here, so this method handles only the three cases routed to it and
        /// returns an empty list for any other.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> GetDeviceCollectionNodeInputParametersAsync(InputParameters inputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction)
        {
            string siteCode = inputParameters.SiteCode;
            string siteServer = inputParameters.SiteServer;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            Enum.TryParse<MenuType>(inputParameters.PluginMetadata, out var result);
            switch (result)
            {
                case MenuType.DeviceCollection:
                    {
                        // Builds one OR chain over all selected collections so a single query
                        // covers them. Example: IDs A01 and B02 produce " OR CollectionID='A01' OR
                        // CollectionID='B02'", and the trim below removes the leading separator.
                        string collectionFilter = "";
                        ManagementScope scope = new ManagementScope("\\\\" + siteServer + "\\root\\sms\\site_" + siteCode);
                        foreach (IDictionary<string, object> parameter in inputParameters.Parameters)
                        {
                            collectionFilter = collectionFilter + " OR CollectionID='" + EscapeWql(parameter["CollectionID"]?.ToString()) + "'";
                        }
                        if (!string.IsNullOrEmpty(collectionFilter))
                        {
                            // Because the chain always begins with " OR ", IndexOf returns 0 and
                            // Substring drops exactly those four characters.
                            collectionFilter = collectionFilter.Substring(collectionFilter.IndexOf(" OR ") + " OR ".Length);
                        }
                        // Distinct keeps a device that belongs to several selected collections to
                        // a single row, so it is targeted once. No explicit Connect is made here;
                        // the searcher connects the scope when Get runs.
                        WqlObjectQuery query = new WqlObjectQuery("Select Distinct SMS_R_System.* From SMS_FullCollectionMembership join SMS_R_System on SMS_FullCollectionMembership.ResourceID = SMS_R_System.ResourceID where " + collectionFilter);
                        using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                        using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                        foreach (ManagementObject item in managementObjectCollection.Cast<ManagementObject>())
                        {
                            // These dictionaries hold no ActionGuid key; the caller pairs each
                            // with the action's UniqueID anyway. ResourceID is the raw WMI value,
                            // not a string.
                            Dictionary<string, object> dictionary = new Dictionary<string, object>
                            {
                                {
                                    "SiteCode",
                                    siteCode
                                },
                                {
                                    "SmsProvider",
                                    siteServer
                                },
                                {
                                    "ComputerName",
                                    _deviceUtilities.GetComputerFqdn(item)
                                },
                                {
                                    "IPAddress",
                                    _deviceUtilities.GetComputerIp(item)
                                },
                                {
                                    "ResourceID",
                                    item["ResourceID"]
                                }
                            };
                            foreach (KeyValuePair<string, object> userInput in userInputs)
                            {
                                if (!dictionary.ContainsKey(userInput.Key))
                                {
                                    dictionary.Add(userInput.Key, userInput.Value);
                                    continue;
                                }
                                dictionary[userInput.Key] = userInput.Value;
                            }
                            list.Add(dictionary);
                        }
                        break;
                    }
                // Members are fetched per selected row from CollectionManager using that row's
                // ThreatID and CollectionID. Results are not merged across rows, so a device
                // listed under two rows produces two dictionaries.
                case MenuType.MalwareDetected:
                    foreach (IDictionary<string, object> parameter in inputParameters.Parameters)
                    {
                        // ThreatID and CollectionID are read with ToString, so a missing or null
                        // value in a selected row throws here.
                        foreach (SMS_R_System item in CollectionManager.GetCollectionMembers(parameter["ThreatID"].ToString(), parameter["CollectionID"].ToString(), siteCode, siteServer))
                        {
                            Dictionary<string, object> dictionary = new Dictionary<string, object>
                            {
                                {
                                    "ActionGuid",
                                    builderAction.UniqueID
                                },
                                {
                                    "SiteCode",
                                    siteCode
                                },
                                {
                                    "SmsProvider",
                                    siteServer
                                },
                                {
                                    "ComputerName",
                                    _deviceUtilities.GetComputerFqdn(item.ManagementObject)
                                },
                                {
                                    "IPAddress",
                                    _deviceUtilities.GetComputerIp(item.ManagementObject)
                                }
                            };
                            // For device-collection actions the ResourceID comes from the selected
                            // row, not from the member device, and is added only when the row has
                            // one.
                            if (builderAction.Type == BuilderActionType.DeviceCollectionAction && parameter.ContainsKey("ResourceID"))
                            {
                                dictionary.Add("ResourceID", parameter["ResourceID"]?.ToString());
                            }
                            foreach (KeyValuePair<string, object> userInput in userInputs)
                            {
                                if (!dictionary.ContainsKey(userInput.Key))
                                {
                                    dictionary.Add(userInput.Key, userInput.Value);
                                    continue;
                                }
                                dictionary[userInput.Key] = userInput.Value;
                            }
                            list.Add(dictionary);
                        }
                    }
                    break;
                // Same as the malware case, but the first argument passed to GetCollectionMembers
                // is the row's Bucket value instead of ThreatID.
                case MenuType.ClientHealth:
                    foreach (IDictionary<string, object> parameter in inputParameters.Parameters)
                    {
                        foreach (SMS_R_System item in CollectionManager.GetCollectionMembers(parameter["Bucket"].ToString(), parameter["CollectionID"].ToString(), siteCode, siteServer))
                        {
                            Dictionary<string, object> dictionary = new Dictionary<string, object>
                            {
                                {
                                    "ActionGuid",
                                    builderAction.UniqueID
                                },
                                {
                                    "SiteCode",
                                    siteCode
                                },
                                {
                                    "SmsProvider",
                                    siteServer
                                },
                                {
                                    "ComputerName",
                                    _deviceUtilities.GetComputerFqdn(item.ManagementObject)
                                },
                                {
                                    "IPAddress",
                                    _deviceUtilities.GetComputerIp(item.ManagementObject)
                                }
                            };
                            if (builderAction.Type == BuilderActionType.DeviceCollectionAction && parameter.ContainsKey("ResourceID"))
                            {
                                dictionary.Add("ResourceID", parameter["ResourceID"]?.ToString());
                            }
                            foreach (KeyValuePair<string, object> userInput in userInputs)
                            {
                                if (!dictionary.ContainsKey(userInput.Key))
                                {
                                    dictionary.Add(userInput.Key, userInput.Value);
                                    continue;
                                }
                                dictionary[userInput.Key] = userInput.Value;
                            }
                            list.Add(dictionary);
                        }
                    }
                    break;
            }

            return list;
        }

        /// <summary>
        /// Expands selected software updates into devices by compliance state. For each update's
        /// CI_ID, Status=2 devices are gathered into requiredDevices and Status=3 devices into
        /// compliantDevices; targetDevices receives those matching the launcher's Required and
        /// Compliant switches. With Other on, members of collection SMSDM003 found in neither map
        /// are added too. One dictionary per target is emitted at the end.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> GetSoftwareUpdateNodeInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, SoftwareUpdateLauncherController softwareUpdateLauncher)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            ManagementScope scope = new ManagementScope("\\\\" + InputParameters.SiteServer + "\\root\\sms\\site_" + InputParameters.SiteCode);
            // Connecting once up front lets every query in the loop reuse the same connected
            // scope.
            scope.Connect();
            // All three maps are keyed by ResourceID and shared across every selected update, so a
            // device matched by several updates appears once in the output.
            Dictionary<uint, ConfigMgrObject> compliantDevices = new Dictionary<uint, ConfigMgrObject>();
            Dictionary<uint, ConfigMgrObject> requiredDevices = new Dictionary<uint, ConfigMgrObject>();
            Dictionary<uint, ConfigMgrObject> targetDevices = new Dictionary<uint, ConfigMgrObject>();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
                // The Status=2 query also runs when only Other is on, because the Other step needs
                // requiredDevices filled to know which devices to leave out.
                if (softwareUpdateLauncher.Required || softwareUpdateLauncher.Other)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='" + EscapeWql(parameter["CI_ID"]?.ToString()) + "' and Status=2");
                    using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                    // Each query may run up to 20 minutes before the searcher times out; the
                    // TimeSpan arguments are hours, minutes, seconds.
                    managementObjectSearcher.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                    foreach (ManagementObject item in managementObjectCollection.Cast<ManagementObject>())
                    {
                        // The cast expects ResourceID as a uint; null or another type throws here,
                        // whereas PopulateResults skips such rows.
                        uint value = (uint)item["ResourceID"];
                        ConfigMgrObject configMgrObject = new ConfigMgrObject
                        {
                            ResourceID = value,
                            Name = _deviceUtilities.GetComputerFqdn(item),
                            IpAddress = _deviceUtilities.GetComputerIp(item)
                        };
                        // The first record for a ResourceID is kept in each map; later duplicates
                        // from other updates are ignored.
                        if (!requiredDevices.ContainsKey(value))
                        {
                            requiredDevices.Add(value, configMgrObject);
                        }
                        if (softwareUpdateLauncher.Required && !targetDevices.ContainsKey(value))
                        {
                            targetDevices.Add(value, configMgrObject);
                        }
                    }
                }
                // Mirrors the block above for Status=3, again also running under Other so
                // compliantDevices is filled before the exclusion step.
                if (softwareUpdateLauncher.Compliant || softwareUpdateLauncher.Other)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='" + EscapeWql(parameter["CI_ID"]?.ToString()) + "' and Status=3");
                    using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                    managementObjectSearcher.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                    foreach (ManagementObject item in managementObjectCollection.Cast<ManagementObject>())
                    {
                        uint value = (uint)item["ResourceID"];
                        ConfigMgrObject configMgrObject = new ConfigMgrObject
                        {
                            ResourceID = value,
                            Name = _deviceUtilities.GetComputerFqdn(item),
                            IpAddress = _deviceUtilities.GetComputerIp(item)
                        };
                        if (!compliantDevices.ContainsKey(value))
                        {
                            compliantDevices.Add(value, configMgrObject);
                        }
                        if (softwareUpdateLauncher.Compliant && !targetDevices.ContainsKey(value))
                        {
                            targetDevices.Add(value, configMgrObject);
                        }
                    }
                }
                // Runs after both status queries for this update. A device is left out if it was
                // recorded under Status=2 or Status=3 for this or any earlier update in the loop.
                // Example: with only Other on, a collection member in neither map becomes a
                // target, while one in requiredDevices does not.
                if (softwareUpdateLauncher.Other)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_FullCollectionMembership ON SMS_R_System.ResourceID=SMS_FullCollectionMembership.ResourceID where CollectionID = 'SMSDM003'");
                    using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                    managementObjectSearcher.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                    foreach (ManagementObject item in managementObjectCollection.Cast<ManagementObject>())
                    {
                        uint value = (uint)item["ResourceID"];
                        if (!compliantDevices.ContainsKey(value) && !requiredDevices.ContainsKey(value))
                        {
                            ConfigMgrObject configMgrObject = new ConfigMgrObject
                            {
                                ResourceID = value,
                                Name = _deviceUtilities.GetComputerFqdn(item),
                                IpAddress = _deviceUtilities.GetComputerIp(item)
                            };
                            if (!targetDevices.ContainsKey(value))
                            {
                                targetDevices.Add(value, configMgrObject);
                            }
                        }
                    }
                }
            }
            // Each target yields one dictionary with ResourceID as the uint from WMI; user answers
            // then overwrite same-named keys.
            foreach (ConfigMgrObject value in targetDevices.Values)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>
                {
                    {
                        "ActionGuid",
                        builderAction.UniqueID
                    },
                    {
                        "SiteCode",
                        InputParameters.SiteCode
                    },
                    {
                        "SmsProvider",
                        InputParameters.SiteServer
                    },
                    {
                        "ComputerName",
                        value.Name
                    },
                    {
                        "IPAddress",
                        value.IpAddress
                    },
                    {
                        "ResourceID",
                        value.ResourceID
                    }
                };
                foreach (KeyValuePair<string, object> userInput in userInputs)
                {
                    if (!dictionary.ContainsKey(userInput.Key))
                    {
                        dictionary.Add(userInput.Key, userInput.Value);
                    }
                    else
                    {
                        dictionary[userInput.Key] = userInput.Value;
                    }
                }
                list.Add(dictionary);
            }
            return list;
        }

        /// <summary>
        /// Same procedure as the software update expander, with the group launcher's NonCompliant,
        /// Compliant and Unknown switches in place of Required, Compliant and Other. Status=2 rows
        /// fill nonCompliantDevices, Status=3 rows fill compliantDevices, and Unknown adds SMSDM003
        /// members found in neither.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> GetSoftwareUpdateGroupNodeInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, SoftwareUpdateGroupLauncherController softwareUpdateGroupLauncher)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            ManagementScope scope = new ManagementScope("\\\\" + InputParameters.SiteServer + "\\root\\sms\\site_" + InputParameters.SiteCode);
            scope.Connect();
            Dictionary<uint, ConfigMgrObject> compliantDevices = new Dictionary<uint, ConfigMgrObject>();
            Dictionary<uint, ConfigMgrObject> nonCompliantDevices = new Dictionary<uint, ConfigMgrObject>();
            Dictionary<uint, ConfigMgrObject> targetDevices = new Dictionary<uint, ConfigMgrObject>();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
                // Also runs under Unknown, so the exclusion step below can see the Status=2
                // devices.
                if (softwareUpdateGroupLauncher.NonCompliant || softwareUpdateGroupLauncher.Unknown)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='" + EscapeWql(parameter["CI_ID"]?.ToString()) + "' and Status=2");
                    using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                    managementObjectSearcher.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                    foreach (ManagementObject item in managementObjectCollection.Cast<ManagementObject>())
                    {
                        uint value = (uint)item["ResourceID"];
                        ConfigMgrObject configMgrObject = new ConfigMgrObject
                        {
                            ResourceID = value,
                            Name = _deviceUtilities.GetComputerFqdn(item),
                            IpAddress = _deviceUtilities.GetComputerIp(item)
                        };
                        if (!nonCompliantDevices.ContainsKey(value))
                        {
                            nonCompliantDevices.Add(value, configMgrObject);
                        }
                        if (softwareUpdateGroupLauncher.NonCompliant && !targetDevices.ContainsKey(value))
                        {
                            targetDevices.Add(value, configMgrObject);
                        }
                    }
                }
                // Also runs under Unknown, so the exclusion step below can see the Status=3
                // devices.
                if (softwareUpdateGroupLauncher.Compliant || softwareUpdateGroupLauncher.Unknown)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='" + EscapeWql(parameter["CI_ID"]?.ToString()) + "' and Status=3");
                    using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                    managementObjectSearcher.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                    foreach (ManagementObject item in managementObjectCollection.Cast<ManagementObject>())
                    {
                        uint value = (uint)item["ResourceID"];
                        ConfigMgrObject configMgrObject = new ConfigMgrObject
                        {
                            ResourceID = value,
                            Name = _deviceUtilities.GetComputerFqdn(item),
                            IpAddress = _deviceUtilities.GetComputerIp(item)
                        };
                        if (!compliantDevices.ContainsKey(value))
                        {
                            compliantDevices.Add(value, configMgrObject);
                        }
                        if (softwareUpdateGroupLauncher.Compliant && !targetDevices.ContainsKey(value))
                        {
                            targetDevices.Add(value, configMgrObject);
                        }
                    }
                }
                // Only devices absent from both status maps are added. Since the maps accumulate,
                // the check covers this and every earlier CI_ID in the loop.
                if (softwareUpdateGroupLauncher.Unknown)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_FullCollectionMembership ON SMS_R_System.ResourceID=SMS_FullCollectionMembership.ResourceID where CollectionID = 'SMSDM003'");
                    using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                    managementObjectSearcher.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                    foreach (ManagementObject item in managementObjectCollection.Cast<ManagementObject>())
                    {
                        uint value = (uint)item["ResourceID"];
                        if (!compliantDevices.ContainsKey(value) && !nonCompliantDevices.ContainsKey(value))
                        {
                            ConfigMgrObject configMgrObject = new ConfigMgrObject
                            {
                                ResourceID = value,
                                Name = _deviceUtilities.GetComputerFqdn(item),
                                IpAddress = _deviceUtilities.GetComputerIp(item)
                            };
                            if (!targetDevices.ContainsKey(value))
                            {
                                targetDevices.Add(value, configMgrObject);
                            }
                        }
                    }
                }
            }
            foreach (ConfigMgrObject value in targetDevices.Values)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>
                {
                    {
                        "ActionGuid",
                        builderAction.UniqueID
                    },
                    {
                        "SiteCode",
                        InputParameters.SiteCode
                    },
                    {
                        "SmsProvider",
                        InputParameters.SiteServer
                    },
                    {
                        "ComputerName",
                        value.Name
                    },
                    {
                        "IPAddress",
                        value.IpAddress
                    },
                    {
                        "ResourceID",
                        value.ResourceID
                    }
                };
                foreach (KeyValuePair<string, object> userInput in userInputs)
                {
                    if (!dictionary.ContainsKey(userInput.Key))
                    {
                        dictionary.Add(userInput.Key, userInput.Value);
                    }
                    else
                    {
                        dictionary[userInput.Key] = userInput.Value;
                    }
                }
                list.Add(dictionary);
            }
            return list;
        }

        /// <summary>
        /// Expands selected software update deployments. The launcher's five status switches become
        /// a digit string: Success 1, InProgress 2, RequirementsNotMet 3, Unknown 4, Error 5. For
        /// example, Success and Error give "15". Each selected AssignmentID is looked up in
        /// SMS_DeploymentSummary, and every summary row's DeploymentID is expanded into the shared
        /// map.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> GetSoftwareUpdateDeploymentNodeInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, SoftwareUpdateDeploymentLauncherController softwareUpdateDeploymentLauncher)
        {
            string siteCode = InputParameters.SiteCode;
            string siteServer = InputParameters.SiteServer;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            string statusTypes = "";
            statusTypes += (softwareUpdateDeploymentLauncher.Success ? "1" : "");
            statusTypes += (softwareUpdateDeploymentLauncher.InProgress ? "2" : "");
            statusTypes += (softwareUpdateDeploymentLauncher.RequirementsNotMet ? "3" : "");
            statusTypes += (softwareUpdateDeploymentLauncher.Unknown ? "4" : "");
            statusTypes += (softwareUpdateDeploymentLauncher.Error ? "5" : "");
            // Shared across all deployments so a device reached several times is emitted once;
            // PopulateResults keeps the first record per ResourceID.
            IDictionary<uint, ConfigMgrObject> dictComputers = new Dictionary<uint, ConfigMgrObject>();
            ManagementScope scope = new ManagementScope("\\\\" + InputParameters.SiteServer + "\\root\\sms\\site_" + InputParameters.SiteCode);
            scope.Connect();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
                // One summary query per selected row. A missing AssignmentID becomes an empty
                // literal after escaping, which matches no rows.
                ObjectQuery query = new ObjectQuery("select * from SMS_DeploymentSummary where AssignmentID='" + EscapeWql(parameter["AssignmentID"]?.ToString()) + "'");
                using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                managementObjectSearcher.Options.Timeout = new TimeSpan(0, 20, 0);
                using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                foreach (ManagementObject item in managementObjectCollection.Cast<ManagementObject>())
                {
                    // The map is passed by ref, but the callee only adds entries, so the same
                    // instance keeps growing across iterations.
                    RunSoftwareUpdateDeploymentAction(statusTypes, item["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                }
            }

            foreach (ConfigMgrObject value in dictComputers.Values)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>
                {
                    {
                        "ActionGuid",
                        builderAction.UniqueID
                    },
                    {
                        "SiteCode",
                        siteCode
                    },
                    {
                        "SmsProvider",
                        siteServer
                    },
                    {
                        "ComputerName",
                        value.Name
                    },
                    {
                        "IPAddress",
                        value.IpAddress
                    },
                    {
                        "ResourceID",
                        value.ResourceID
                    }
                };
                foreach (KeyValuePair<string, object> userInput in userInputs)
                {
                    if (!dictionary.ContainsKey(userInput.Key))
                    {
                        dictionary.Add(userInput.Key, userInput.Value);
                    }
                    else
                    {
                        dictionary[userInput.Key] = userInput.Value;
                    }
                }
                list.Add(dictionary);
            }

            return list;
        }

        /// <summary>
        /// Expands selected deployments of any kind. The status digit string is built in the same
        /// way as for software update deployments, and each row's FeatureType picks the query
        /// family. All results merge into one map keyed by ResourceID, so a device in two selected
        /// deployments is emitted once.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> GetDeploymentNodeInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, DeploymentLauncherController deploymentLauncher)
        {
            string siteCode = InputParameters.SiteCode;
            string siteServer = InputParameters.SiteServer;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            string statusTypes = "";
            statusTypes += (deploymentLauncher.Success ? "1" : "");
            statusTypes += (deploymentLauncher.InProgress ? "2" : "");
            statusTypes += (deploymentLauncher.RequirementsNotMet ? "3" : "");
            statusTypes += (deploymentLauncher.Unknown ? "4" : "");
            statusTypes += (deploymentLauncher.Error ? "5" : "");
            IDictionary<uint, ConfigMgrObject> dictComputers = new Dictionary<uint, ConfigMgrObject>();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
                // FeatureType is parsed as an unsigned integer; a missing, null or non-numeric
                // value throws. Values 1, 2, 5 and 6 pick the application, package, software
                // update and configuration item handlers; any other value, for example 7, falls to
                // the task sequence handler.
                switch (uint.Parse(parameter["FeatureType"].ToString()))
                {
                    case 1u:
                        RunApplicationDeploymentAction(statusTypes, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                        break;
                    case 2u:
                        RunPackageDeploymentAction(statusTypes, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                        break;
                    case 5u:
                        RunSoftwareUpdateDeploymentAction(statusTypes, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                        break;
                    case 6u:
                        RunCiDeploymentAction(statusTypes, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                        break;
                    default:
                        RunTaskSequenceDeploymentAction(statusTypes, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                        break;
                }
            }

            foreach (ConfigMgrObject value in dictComputers.Values)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>
                {
                    {
                        "ActionGuid",
                        builderAction.UniqueID
                    },
                    {
                        "SiteCode",
                        siteCode
                    },
                    {
                        "SmsProvider",
                        siteServer
                    },
                    {
                        "ComputerName",
                        value.Name
                    },
                    {
                        "IPAddress",
                        value.IpAddress
                    },
                    {
                        "ResourceID",
                        value.ResourceID
                    }
                };
                foreach (KeyValuePair<string, object> userInput in userInputs)
                {
                    if (!dictionary.ContainsKey(userInput.Key))
                    {
                        dictionary.Add(userInput.Key, userInput.Value);
                    }
                    else
                    {
                        dictionary[userInput.Key] = userInput.Value;
                    }
                }
                list.Add(dictionary);
            }

            return list;
        }

        /// <summary>
        /// Builds an OR filter on AppStatusType from the status digits and queries the devices of
        /// one application deployment. Example: "15" gives AppStatusType=1 OR AppStatusType=5. When
        /// digit 4 is selected, a second query also adds devices from the unknown asset details
        /// view into the same map.
        /// </summary>
        public void RunApplicationDeploymentAction(string statusType, string deploymentId, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            string text = "";
            foreach (char item in statusType.ToCharArray())
            {
                // Each char is appended as is, so every digit becomes one numeric term in the WQL.
                text = text + " OR AppStatusType=" + item;
            }
            // Strips the leading separator left by the first term. For an empty status string the
            // text stays empty.
            if (text.StartsWith(" OR "))
            {
                text = text.Substring(" OR ".Length);
            }

            string query = "select Distinct SMS_R_System.* from SMS_R_System JOIN SMS_AppDeploymentAssetDetails ON SMS_R_System.ResourceID = SMS_AppDeploymentAssetDetails.MachineID where SMS_AppDeploymentAssetDetails.AssignmentUniqueID = '" + EscapeWql(deploymentId) + "' AND (" + text + ")";
            _logger.LogDebug("RunApplicationDeploymentAction() - Query: " + query);
            PopulateResults(query, siteServer, siteCode, ref dictComputers);
            if (statusType.Contains("4"))
            {
                query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_CIDeploymentUnknownAssetDetails ON SMS_R_System.ResourceID=SMS_CIDeploymentUnknownAssetDetails.MachineID where SMS_CIDeploymentUnknownAssetDetails.AssignmentUniqueID='" + EscapeWql(deploymentId) + "'";
                _logger.LogDebug("RunApplicationDeploymentAction() - Query: " + query);
                PopulateResults(query, siteServer, siteCode, ref dictComputers);
            }
        }

        /// <summary>
        /// Runs one WQL query against the site namespace and adds each returned device to
        /// dictComputers keyed by ResourceID. Rows whose ResourceID is missing or not a uint are
        /// logged and skipped. An ID already in the map is left untouched, so the first query to
        /// find a device decides its name and address.
        /// </summary>
        private void PopulateResults(string query, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            // A new scope is built per call from the server and code. No explicit Connect is made;
            // the searcher connects the scope when Get runs.
            ManagementScope scope = new ManagementScope("\\\\" + siteServer + "\\root\\sms\\site_" + siteCode);
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, objectQuery))
            using (ManagementObjectCollection results = managementObjectSearcher.Get())
            foreach (ManagementBaseObject item in results)
            {
                // The pattern match fails for null and for any non-uint value alike, so both take
                // the warning branch.
                if (!(item["ResourceID"] is uint resourceId))
                {
                    _logger.LogWarning("RunAction() - Skipping result because ResourceID was null");
                }
                else if (!dictComputers.ContainsKey(resourceId))
                {
                    ConfigMgrObject configMgrObject = new ConfigMgrObject
                    {
                        ResourceID = resourceId,
                        Name = _deviceUtilities.GetComputerFqdn(item),
                        IpAddress = _deviceUtilities.GetComputerIp(item)
                    };
                    dictComputers.Add(resourceId, configMgrObject);
                }
            }
        }

        /// <summary>
        /// Each selected digit runs its own query against a separate configuration item view: 1 the
        /// compliant view, 3 the non-compliant view, 4 the unknown view and 5 the error view. There
        /// is no branch for 2, so the InProgress switch adds no devices here.
        /// </summary>
        public void RunCiDeploymentAction(string statusType, string deploymentId, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            if (statusType.Contains("1"))
            {
                string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_DCMDeploymentCompliantAssetDetails on SMS_R_System.ResourceID=SMS_DCMDeploymentCompliantAssetDetails.AssetID where SMS_DCMDeploymentCompliantAssetDetails.AssignmentUniqueID='" + EscapeWql(deploymentId) + "'";
                PopulateResults(query, siteServer, siteCode, ref dictComputers);
            }

            if (statusType.Contains("3"))
            {
                string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_DCMDeploymentNonCompliantAssetDetails on SMS_R_System.ResourceID=SMS_DCMDeploymentNonCompliantAssetDetails.AssetID where SMS_DCMDeploymentNonCompliantAssetDetails.AssignmentUniqueID='" + EscapeWql(deploymentId) + "'";
                PopulateResults(query, siteServer, siteCode, ref dictComputers);
            }

            if (statusType.Contains("4"))
            {
                string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_CIDeploymentUnknownAssetDetails ON SMS_R_System.ResourceID=SMS_CIDeploymentUnknownAssetDetails.MachineID where SMS_CIDeploymentUnknownAssetDetails.AssignmentUniqueID='" + EscapeWql(deploymentId) + "'";
                PopulateResults(query, siteServer, siteCode, ref dictComputers);
            }

            if (statusType.Contains("5"))
            {
                string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_DCMDeploymentErrorAssetDetails on SMS_R_System.ResourceID=SMS_DCMDeploymentErrorAssetDetails.AssetID where SMS_DCMDeploymentErrorAssetDetails.AssignmentUniqueID='" + EscapeWql(deploymentId) + "'";
                PopulateResults(query, siteServer, siteCode, ref dictComputers);
            }
        }

        /// <summary>
        /// Builds an OR filter on StatusType from the digits and queries classic deployment asset
        /// details by DeploymentID. Example: "23" gives StatusType=2 OR StatusType=3.
        /// </summary>
        public void RunPackageDeploymentAction(string statusType, string deploymentId, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            string statusTypeFilter = "";
            foreach (char item in statusType.ToCharArray())
            {
                statusTypeFilter = statusTypeFilter + " OR StatusType=" + item;
            }
            if (statusTypeFilter.StartsWith(" OR "))
            {
                statusTypeFilter = statusTypeFilter.Substring(" OR ".Length);
            }

            string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_ClassicDeploymentAssetDetails on SMS_R_System.ResourceID=SMS_ClassicDeploymentAssetDetails.DeviceID where SMS_ClassicDeploymentAssetDetails.DeploymentID='" + EscapeWql(deploymentId) + "' AND (" + statusTypeFilter + ")";
            PopulateResults(query, siteServer, siteCode, ref dictComputers);
        }

        /// <summary>
        /// Same digit-to-filter construction, against the software update deployment asset details
        /// view matched on AssignmentUniqueID rather than DeploymentID.
        /// </summary>
        public void RunSoftwareUpdateDeploymentAction(string statusType, string deploymentId, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            string statusTypeFilter = "";
            foreach (char item in statusType.ToCharArray())
            {
                statusTypeFilter = statusTypeFilter + " OR StatusType=" + item;
            }
            if (statusTypeFilter.StartsWith(" OR "))
            {
                statusTypeFilter = statusTypeFilter.Substring(" OR ".Length);
            }

            string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_SUMDeploymentAssetDetails ON SMS_R_System.ResourceID=SMS_SUMDeploymentAssetDetails.ResourceID where SMS_SUMDeploymentAssetDetails.AssignmentUniqueID='" + EscapeWql(deploymentId) + "' AND (" + statusTypeFilter + ")";
            PopulateResults(query, siteServer, siteCode, ref dictComputers);
        }

        /// <summary>
        /// Builds the same classic deployment query as RunPackageDeploymentAction. The FeatureType
        /// dispatch therefore sends packages and every unmatched type to identical WQL.
        /// </summary>
        public void RunTaskSequenceDeploymentAction(string statusType, string deploymentId, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            string statusTypeFilter = "";
            foreach (char item in statusType.ToCharArray())
            {
                statusTypeFilter = statusTypeFilter + " OR StatusType=" + item;
            }
            if (statusTypeFilter.StartsWith(" OR "))
            {
                statusTypeFilter = statusTypeFilter.Substring(" OR ".Length);
            }

            string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_ClassicDeploymentAssetDetails on SMS_R_System.ResourceID=SMS_ClassicDeploymentAssetDetails.DeviceID where SMS_ClassicDeploymentAssetDetails.DeploymentID='" + EscapeWql(deploymentId) + "' AND (" + statusTypeFilter + ")";
            PopulateResults(query, siteServer, siteCode, ref dictComputers);
        }

        /// <summary>
        /// Resolves directly selected devices. Unique, non-empty ResourceIDs are collected into one
        /// OR filter. Devices are looked up first in SMS_CombinedDeviceResources restricted to
        /// ResourceType '2', then in SMS_R_System, and rows from both queries are appended to the
        /// list. If no ID could be collected, or neither query returns a row, the selected rows are
        /// copied unchanged as the targets.
        /// </summary>
        private async Task<List<Dictionary<string, object>>> GetDeviceNodeInputParametersAsync(InputParameters inputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction)
        {
            string siteCode = inputParameters.SiteCode;
            string siteServer = inputParameters.SiteServer;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            // Tracks IDs already added so a device selected twice contributes one filter term.
            // Comparison is on the string form, so 101 as a number and "101" as text count as the
            // same.
            HashSet<string> alreadySelected = new HashSet<string>();
            string resourceIdFilter = string.Empty;

            foreach (IDictionary<string, object> parameter in inputParameters.Parameters)
            {
                // Rows without a ResourceID key, or with a null or empty value, contribute no
                // term.
                if (parameter.TryGetValue("ResourceID", out object rawValue))
                {
                    string idString = rawValue?.ToString();

                    if (!string.IsNullOrEmpty(idString) && !alreadySelected.Contains(idString))
                    {
                        alreadySelected.Add(idString);
                        // IDs are quoted as strings in the WQL. Example: IDs 101 and 102 give " OR
                        // ResourceID='101' OR ResourceID='102'", which the trim below shortens to
                        // start at the first ResourceID.
                        resourceIdFilter = resourceIdFilter + " OR ResourceID='" + EscapeWql(idString) + "'";
                    }
                }
            }

            if (!string.IsNullOrEmpty(resourceIdFilter))
            {
                resourceIdFilter = resourceIdFilter.Substring(resourceIdFilter.IndexOf(" OR ") + " OR ".Length);
            }

            // The filter is wrapped in parentheses so the ResourceType condition applies to every
            // ID, not only to the last OR term.
            WqlObjectQuery query = new WqlObjectQuery("Select Distinct * From SMS_CombinedDeviceResources where (" + resourceIdFilter + ") AND ResourceType='2'");
            ManagementScope scope = new ManagementScope("\\\\" + siteServer + "\\root\\sms\\site_" + siteCode);
            using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            // Any exception while running or enumerating the first query is logged at debug level
            // and swallowed. Rows already added are kept, and the method moves on to the
            // SMS_R_System lookup.
            try
            {
                using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                foreach (ManagementBaseObject item in managementObjectCollection)
                {
                    string computerFqdn = _deviceUtilities.GetComputerFqdn(item);
                    string computerIp = _deviceUtilities.GetComputerIp(item);
                    Dictionary<string, object> dictionary = new Dictionary<string, object>
                    {
                        {
                            "ActionGuid",
                            builderAction.UniqueID
                        },
                        {
                            "SiteCode",
                            siteCode
                        },
                        {
                            "SmsProvider",
                            siteServer
                        },
                        {
                            "ComputerName",
                            computerFqdn
                        },
                        {
                            "IPAddress",
                            computerIp
                        },
                        {
                            "ResourceID",
                            item["ResourceID"]
                        }
                    };
                    foreach (KeyValuePair<string, object> userInput in userInputs)
                    {
                        if (!dictionary.ContainsKey(userInput.Key))
                        {
                            dictionary.Add(userInput.Key, userInput.Value);
                            continue;
                        }
                        dictionary[userInput.Key] = userInput.Value;
                    }
                    list.Add(dictionary);
                }
            }
            catch (Exception ex)
            {
                _logger.LogDebug("getDeviceNodeInputParameters() - Did not find any unknown records, looking for SMS_R_System records", ex);
            }

            // With no usable ID there is nothing to query. Each selected row is copied key by key,
            // so these targets carry only the keys the selection had; site values and user answers
            // are not merged in.
            if (string.IsNullOrEmpty(resourceIdFilter))
            {
                foreach (IDictionary<string, object> parameter in inputParameters.Parameters)
                {
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    foreach (KeyValuePair<string, object> item in parameter)
                    {
                        dictionary.Add(item.Key, item.Value);
                    }

                    list.Add(dictionary);
                }

                return list;
            }

            // Reuses the same filter without the ResourceType restriction. Rows are appended to
            // any from the first query, so a device returned by both queries yields two
            // dictionaries.
            query = new WqlObjectQuery("Select Distinct * From SMS_R_System where " + resourceIdFilter);
            using ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(scope, query);
            using ManagementObjectCollection managementObjectCollection2 = managementObjectSearcher2.Get();
            foreach (ManagementBaseObject item in managementObjectCollection2)
            {
                string computerFqdn = _deviceUtilities.GetComputerFqdn(item);
                string computerIp = _deviceUtilities.GetComputerIp(item);
                Dictionary<string, object> dictionary = new Dictionary<string, object>
                {
                    {
                        "ActionGuid",
                        builderAction.UniqueID
                    },
                    {
                        "SiteCode",
                        siteCode
                    },
                    {
                        "SmsProvider",
                        siteServer
                    },
                    {
                        "ComputerName",
                        computerFqdn
                    },
                    {
                        "IPAddress",
                        computerIp
                    },
                    {
                        "ResourceID",
                        item["ResourceID"]
                    }
                };
                foreach (KeyValuePair<string, object> userInput in userInputs)
                {
                    if (!dictionary.ContainsKey(userInput.Key))
                    {
                        dictionary.Add(userInput.Key, userInput.Value);
                        continue;
                    }
                    dictionary[userInput.Key] = userInput.Value;
                }
                list.Add(dictionary);
            }
            // Final fallback: if neither query matched any device, the selected rows are copied as
            // they are, as in the empty-filter case.
            if (list.Count == 0)
            {
                foreach (IDictionary<string, object> parameter in inputParameters.Parameters)
                {
                    Dictionary<string, object> dictionary = new Dictionary<string, object>();
                    foreach (KeyValuePair<string, object> item in parameter)
                    {
                        dictionary.Add(item.Key, item.Value);
                    }

                    list.Add(dictionary);
                }
            }
            return list;
        }

        /// <summary>
        /// Builds one dictionary per selected row for generic actions. Each starts with ActionGuid,
        /// SiteCode and SmsProvider, then takes the user answers, then fills every input declared
        /// on the graph's start node. Because that last step never replaces a present key, user
        /// answers win over row values, and a declared input found in neither gets null. Example:
        /// start inputs Path and Mode, user answer Mode=fast, row Path=C:\temp and Mode=slow give
        /// Path=C:\temp and Mode=fast.
        /// </summary>
        private List<Dictionary<string, object>> GetGenericInputParameters(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction)
        {
            string siteCode = InputParameters.SiteCode;
            string siteServer = InputParameters.SiteServer;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>
                {
                    {
                        "ActionGuid",
                        builderAction.UniqueID
                    },
                    {
                        "SiteCode",
                        siteCode
                    },
                    {
                        "SmsProvider",
                        siteServer
                    }
                };
                // User answers overwrite the three base keys when their names match, for example a
                // user answer named SiteCode replaces the selection's site code.
                foreach (KeyValuePair<string, object> userInput in userInputs)
                {
                    if (!dictionary.ContainsKey(userInput.Key))
                    {
                        dictionary.Add(userInput.Key, userInput.Value);
                    }
                    else
                    {
                        dictionary[userInput.Key] = userInput.Value;
                    }
                }
                // The start node of the action's graph lists the inputs the action expects; this
                // loop ensures each of them appears as a key in every target.
                foreach (InputParameterBuilder inputParameter in builderAction.Graph.Start.InputParameters)
                {
                    // The row value is taken only when no user answer or base key already holds
                    // that name; otherwise the existing value stays.
                    if (!dictionary.ContainsKey(inputParameter.Name) && parameter.ContainsKey(inputParameter.Name))
                    {
                        dictionary.Add(inputParameter.Name, parameter[inputParameter.Name]);
                        continue;
                    }
                    if (!dictionary.ContainsKey(inputParameter.Name))
                    {
                        dictionary.Add(inputParameter.Name, null);
                    }
                }

                list.Add(dictionary);
            }

            return list;
        }
    }
}
