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
    public class RunActionController : WizardNodeControllerBase
    {
        private readonly RunActionViewModel _vm;
        private readonly RunActionPage _page;
        private readonly IDeviceUtilities _deviceUtilities;
        private readonly ILogger<RunActionController> _logger;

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

            _vm.PropertyChanged += Vm_PropertyChanged;
            _logger = logger;
        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(RunActionViewModel.ScheduleAction) ||
               e.PropertyName == nameof(RunActionViewModel.TaskName))
            {
                OnPropertyChanged(nameof(IsInputComplete));
            }
        }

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

        public bool IsScheduled()
        {
            return _vm.ScheduleAction;
        }

        private static string EscapeWql(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        public async Task<ObvilixAction> GetObvilixActionAsync(InputParameters parameters, IList<InputParameterBuilder> missingParameters, BuilderAction builderAction)
        {
            DeploymentLauncherController deploymentLauncher = null;
            SoftwareUpdateLauncherController softwareUpdateLauncher = null;
            SoftwareUpdateDeploymentLauncherController softwareUpdateDeploymentLauncher = null;
            SoftwareUpdateGroupLauncherController softwareUpdateGroupLauncher = null;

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

            if (_vm.ScheduleAction)
            {
                ObvilixAction obvilixAction = new ObvilixAction
                {
                    Plugin = "TaskScheduler",
                    Name = "ScheduleTask"
                };

                var action = await GetObvilixActionAsync(parameters, missingParameters, builderAction, deploymentLauncher, softwareUpdateLauncher, softwareUpdateDeploymentLauncher, softwareUpdateGroupLauncher);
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
                obvilixAction.Parameters = new List<Dictionary<string, object>>
                {
                    taskParameters
                };

                return obvilixAction;
            }

            return await GetObvilixActionAsync(parameters, missingParameters, builderAction, deploymentLauncher, softwareUpdateLauncher, softwareUpdateDeploymentLauncher, softwareUpdateGroupLauncher);
        }

        private async Task<ObvilixAction> GetObvilixActionAsync(InputParameters InputParameters, IList<InputParameterBuilder> missingParameters, BuilderAction builderAction, DeploymentLauncherController deploymentLauncher, SoftwareUpdateLauncherController softwareUpdateLauncher, SoftwareUpdateDeploymentLauncherController softwareUpdateDeploymentLauncher, SoftwareUpdateGroupLauncherController softwareUpdateGroupLauncher)
        {
            Dictionary<string, object> userInputs = new Dictionary<string, object>();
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

            string text = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\ConfigMgr10\\AdminUI\\MRU\\1", "ServerName", null) as string;
            string text2 = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\ConfigMgr10\\AdminUI\\MRU\\1", "SiteCode", null) as string;
            ObvilixAction obvilixAction = new ObvilixAction
            {
                Plugin = "BuilderAction",
                Name = "RunSavedAction",
                Parameters = new List<Dictionary<string, object>>()
            };
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            if (InputParameters != null)
            {
                if (builderAction.Type == BuilderActionType.GenericAction)
                {
                    list = GetGenericInputParameters(InputParameters, userInputs, builderAction);
                }

                if (builderAction.Type == BuilderActionType.DeviceAction || builderAction.Type == BuilderActionType.DeviceCollectionAction)
                {
                    list = await GetDeviceActionInputParametersAsync(InputParameters, userInputs, builderAction, deploymentLauncher, softwareUpdateLauncher, softwareUpdateDeploymentLauncher, softwareUpdateGroupLauncher);
                }

                if (builderAction.Type == BuilderActionType.UserAction || builderAction.Type == BuilderActionType.UserCollectionAction)
                {
                    list = await GetUserActionInputParametersAsync(InputParameters, userInputs, builderAction);
                }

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
                Dictionary<string, object> dictionary = new Dictionary<string, object>
                {
                    {
                        "SiteCode",
                        text2
                    },
                    {
                        "SmsProvider",
                        text
                    }
                };
                foreach (KeyValuePair<string, object> item2 in userInputs)
                {
                    dictionary.Add(item2.Key, item2.Value);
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
                            if (builderAction.Type == BuilderActionType.UserCollectionAction && parameter.ContainsKey("ResourceID"))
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
                            break;
                        }
                    case MenuType.UserCollection:
                        {
                            ObjectQuery query = new ObjectQuery("SELECT SMS_R_User.* FROM SMS_R_User JOIN SMS_FullCollectionMembership ON SMS_R_User.ResourceID = SMS_FullCollectionMembership.ResourceID WHERE SMS_FullCollectionMembership.CollectionID = '" + EscapeWql(parameter["CollectionID"].ToString()) + "'");
                            ManagementScope scope = new ManagementScope("\\\\" + siteServer + "\\root\\sms\\site_" + siteCode);
                            scope.Connect();
                            using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

                            using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                            foreach (ManagementObject item in managementObjectCollection)
                            {
                                IDictionary<string, object> member = item.Properties.Cast<PropertyData>().ToDictionary(p => p.Name, p => p.Value);
                                Dictionary<string, object> dictionary2 = new Dictionary<string, object>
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
                                    dictionary2.Add("ResourceID", member["ResourceID"]?.ToString());
                                }
                                foreach (KeyValuePair<string, object> userInput2 in userInputs)
                                {
                                    if (!dictionary2.ContainsKey(userInput2.Key))
                                    {
                                        dictionary2.Add(userInput2.Key, userInput2.Value);
                                        continue;
                                    }
                                    dictionary2[userInput2.Key] = userInput2.Value;
                                }
                                list.Add(dictionary2);
                            }
                            break;
                        }
                }
            }
            return list;
        }

        private async Task<List<Dictionary<string, object>>> GetDeviceActionInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, DeploymentLauncherController deploymentLauncher, SoftwareUpdateLauncherController softwareUpdateLauncher, SoftwareUpdateDeploymentLauncherController softwareUpdateDeploymentLauncher, SoftwareUpdateGroupLauncherController softwareUpdateGroupLauncher)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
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
                        string text2 = "";
                        ManagementScope scope2 = new ManagementScope("\\\\" + siteServer + "\\root\\sms\\site_" + siteCode);
                        foreach (IDictionary<string, object> parameter in inputParameters.Parameters)
                        {
                            text2 = text2 + " OR CollectionID='" + EscapeWql(parameter["CollectionID"]?.ToString()) + "'";
                        }
                        if (!string.IsNullOrEmpty(text2))
                        {
                            text2 = text2.Substring(text2.IndexOf(" OR ") + " OR ".Length);
                        }
                        WqlObjectQuery query = new WqlObjectQuery("Select Distinct SMS_R_System.* From SMS_FullCollectionMembership join SMS_R_System on SMS_FullCollectionMembership.ResourceID = SMS_R_System.ResourceID where " + text2);
                        using ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(scope2, query);
                        using ManagementObjectCollection managementObjectCollection2 = managementObjectSearcher2.Get();
                        foreach (ManagementObject item2 in managementObjectCollection2.Cast<ManagementObject>())
                        {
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
                                    _deviceUtilities.GetComputerFqdn(item2)
                                },
                                {
                                    "IPAddress",
                                    _deviceUtilities.GetComputerIp(item2)
                                },
                                {
                                    "ResourceID",
                                    item2["ResourceID"]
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
                case MenuType.MalwareDetected:
                    foreach (IDictionary<string, object> parameter2 in inputParameters.Parameters)
                    {
                        foreach (SMS_R_System item3 in CollectionManager.GetCollectionMembers(parameter2["ThreatID"].ToString(), parameter2["CollectionID"].ToString(), siteCode, siteServer))
                        {
                            Dictionary<string, object> dictionary2 = new Dictionary<string, object>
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
                                    _deviceUtilities.GetComputerFqdn(item3.ManagementObject)
                                },
                                {
                                    "IPAddress",
                                    _deviceUtilities.GetComputerIp(item3.ManagementObject)
                                }
                            };
                            if (builderAction.Type == BuilderActionType.DeviceCollectionAction && parameter2.ContainsKey("ResourceID"))
                            {
                                dictionary2.Add("ResourceID", parameter2["ResourceID"]?.ToString());
                            }
                            foreach (KeyValuePair<string, object> userInput2 in userInputs)
                            {
                                if (!dictionary2.ContainsKey(userInput2.Key))
                                {
                                    dictionary2.Add(userInput2.Key, userInput2.Value);
                                    continue;
                                }
                                dictionary2[userInput2.Key] = userInput2.Value;
                            }
                            list.Add(dictionary2);
                        }
                    }
                    break;
                case MenuType.ClientHealth:
                    foreach (IDictionary<string, object> parameter3 in inputParameters.Parameters)
                    {
                        foreach (SMS_R_System item4 in CollectionManager.GetCollectionMembers(parameter3["Bucket"].ToString(), parameter3["CollectionID"].ToString(), siteCode, siteServer))
                        {
                            Dictionary<string, object> dictionary3 = new Dictionary<string, object>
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
                                    _deviceUtilities.GetComputerFqdn(item4.ManagementObject)
                                },
                                {
                                    "IPAddress",
                                    _deviceUtilities.GetComputerIp(item4.ManagementObject)
                                }
                            };
                            if (builderAction.Type == BuilderActionType.DeviceCollectionAction && parameter3.ContainsKey("ResourceID"))
                            {
                                dictionary3.Add("ResourceID", parameter3["ResourceID"]?.ToString());
                            }
                            foreach (KeyValuePair<string, object> userInput3 in userInputs)
                            {
                                if (!dictionary3.ContainsKey(userInput3.Key))
                                {
                                    dictionary3.Add(userInput3.Key, userInput3.Value);
                                    continue;
                                }
                                dictionary3[userInput3.Key] = userInput3.Value;
                            }
                            list.Add(dictionary3);
                        }
                    }
                    break;
            }

            return list;
        }

        private async Task<List<Dictionary<string, object>>> GetSoftwareUpdateNodeInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, SoftwareUpdateLauncherController softwareUpdateLauncher)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            ManagementScope scope = new ManagementScope("\\\\" + InputParameters.SiteServer + "\\root\\sms\\site_" + InputParameters.SiteCode);
            scope.Connect();
            Dictionary<uint, ConfigMgrObject> dictionary = new Dictionary<uint, ConfigMgrObject>();
            Dictionary<uint, ConfigMgrObject> dictionary2 = new Dictionary<uint, ConfigMgrObject>();
            Dictionary<uint, ConfigMgrObject> dictionary3 = new Dictionary<uint, ConfigMgrObject>();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
                if (softwareUpdateLauncher.Required || softwareUpdateLauncher.Other)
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
                        if (!dictionary2.ContainsKey(value))
                        {
                            dictionary2.Add(value, configMgrObject);
                        }
                        if (softwareUpdateLauncher.Required && !dictionary3.ContainsKey(value))
                        {
                            dictionary3.Add(value, configMgrObject);
                        }
                    }
                }
                if (softwareUpdateLauncher.Compliant || softwareUpdateLauncher.Other)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='" + EscapeWql(parameter["CI_ID"]?.ToString()) + "' and Status=3");
                    using ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(scope, query);
                    managementObjectSearcher2.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection2 = managementObjectSearcher2.Get();
                    foreach (ManagementObject item2 in managementObjectCollection2.Cast<ManagementObject>())
                    {
                        uint value2 = (uint)item2["ResourceID"];
                        ConfigMgrObject configMgrObject2 = new ConfigMgrObject
                        {
                            ResourceID = value2,
                            Name = _deviceUtilities.GetComputerFqdn(item2),
                            IpAddress = _deviceUtilities.GetComputerIp(item2)
                        };
                        if (!dictionary.ContainsKey(value2))
                        {
                            dictionary.Add(value2, configMgrObject2);
                        }
                        if (softwareUpdateLauncher.Compliant && !dictionary3.ContainsKey(value2))
                        {
                            dictionary3.Add(value2, configMgrObject2);
                        }
                    }
                }
                if (softwareUpdateLauncher.Other)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_FullCollectionMembership ON SMS_R_System.ResourceID=SMS_FullCollectionMembership.ResourceID where CollectionID = 'SMSDM003'");
                    using ManagementObjectSearcher managementObjectSearcher3 = new ManagementObjectSearcher(scope, query);
                    managementObjectSearcher3.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection3 = managementObjectSearcher3.Get();
                    foreach (ManagementObject item3 in managementObjectCollection3.Cast<ManagementObject>())
                    {
                        uint value3 = (uint)item3["ResourceID"];
                        if (!dictionary.ContainsKey(value3) && !dictionary2.ContainsKey(value3))
                        {
                            ConfigMgrObject configMgrObject3 = new ConfigMgrObject
                            {
                                ResourceID = value3,
                                Name = _deviceUtilities.GetComputerFqdn(item3),
                                IpAddress = _deviceUtilities.GetComputerIp(item3)
                            };
                            if (!dictionary3.ContainsKey(value3))
                            {
                                dictionary3.Add(value3, configMgrObject3);
                            }
                        }
                    }
                }
            }
            foreach (ConfigMgrObject value4 in dictionary3.Values)
            {
                Dictionary<string, object> dictionary4 = new Dictionary<string, object>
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
                        value4.Name
                    },
                    {
                        "IPAddress",
                        value4.IpAddress
                    },
                    {
                        "ResourceID",
                        value4.ResourceID
                    }
                };
                foreach (KeyValuePair<string, object> userInput in userInputs)
                {
                    if (!dictionary4.ContainsKey(userInput.Key))
                    {
                        dictionary4.Add(userInput.Key, userInput.Value);
                    }
                    else
                    {
                        dictionary4[userInput.Key] = userInput.Value;
                    }
                }
                list.Add(dictionary4);
            }
            return list;
        }

        private async Task<List<Dictionary<string, object>>> GetSoftwareUpdateGroupNodeInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, SoftwareUpdateGroupLauncherController softwareUpdateGroupLauncher)
        {
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            ManagementScope scope = new ManagementScope("\\\\" + InputParameters.SiteServer + "\\root\\sms\\site_" + InputParameters.SiteCode);
            scope.Connect();
            Dictionary<uint, ConfigMgrObject> dictionary = new Dictionary<uint, ConfigMgrObject>();
            Dictionary<uint, ConfigMgrObject> dictionary2 = new Dictionary<uint, ConfigMgrObject>();
            Dictionary<uint, ConfigMgrObject> dictionary3 = new Dictionary<uint, ConfigMgrObject>();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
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
                        if (!dictionary2.ContainsKey(value))
                        {
                            dictionary2.Add(value, configMgrObject);
                        }
                        if (softwareUpdateGroupLauncher.NonCompliant && !dictionary3.ContainsKey(value))
                        {
                            dictionary3.Add(value, configMgrObject);
                        }
                    }
                }
                if (softwareUpdateGroupLauncher.Compliant || softwareUpdateGroupLauncher.Unknown)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_UpdateComplianceStatus ON SMS_R_System.ResourceID=SMS_UpdateComplianceStatus.MachineID where CI_ID='" + EscapeWql(parameter["CI_ID"]?.ToString()) + "' and Status=3");
                    using ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(scope, query);
                    managementObjectSearcher2.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection2 = managementObjectSearcher2.Get();
                    foreach (ManagementObject item2 in managementObjectCollection2.Cast<ManagementObject>())
                    {
                        uint value2 = (uint)item2["ResourceID"];
                        ConfigMgrObject configMgrObject2 = new ConfigMgrObject
                        {
                            ResourceID = value2,
                            Name = _deviceUtilities.GetComputerFqdn(item2),
                            IpAddress = _deviceUtilities.GetComputerIp(item2)
                        };
                        if (!dictionary.ContainsKey(value2))
                        {
                            dictionary.Add(value2, configMgrObject2);
                        }
                        if (softwareUpdateGroupLauncher.Compliant && !dictionary3.ContainsKey(value2))
                        {
                            dictionary3.Add(value2, configMgrObject2);
                        }
                    }
                }
                if (softwareUpdateGroupLauncher.Unknown)
                {
                    ObjectQuery query = new ObjectQuery("select SMS_R_System.* from SMS_R_System JOIN SMS_FullCollectionMembership ON SMS_R_System.ResourceID=SMS_FullCollectionMembership.ResourceID where CollectionID = 'SMSDM003'");
                    using ManagementObjectSearcher managementObjectSearcher3 = new ManagementObjectSearcher(scope, query);
                    managementObjectSearcher3.Options.Timeout = new TimeSpan(0, 20, 0);
                    using ManagementObjectCollection managementObjectCollection3 = managementObjectSearcher3.Get();
                    foreach (ManagementObject item3 in managementObjectCollection3.Cast<ManagementObject>())
                    {
                        uint value3 = (uint)item3["ResourceID"];
                        if (!dictionary.ContainsKey(value3) && !dictionary2.ContainsKey(value3))
                        {
                            ConfigMgrObject configMgrObject3 = new ConfigMgrObject
                            {
                                ResourceID = value3,
                                Name = _deviceUtilities.GetComputerFqdn(item3),
                                IpAddress = _deviceUtilities.GetComputerIp(item3)
                            };
                            if (!dictionary3.ContainsKey(value3))
                            {
                                dictionary3.Add(value3, configMgrObject3);
                            }
                        }
                    }
                }
            }
            foreach (ConfigMgrObject value4 in dictionary3.Values)
            {
                Dictionary<string, object> dictionary4 = new Dictionary<string, object>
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
                        value4.Name
                    },
                    {
                        "IPAddress",
                        value4.IpAddress
                    },
                    {
                        "ResourceID",
                        value4.ResourceID
                    }
                };
                foreach (KeyValuePair<string, object> userInput in userInputs)
                {
                    if (!dictionary4.ContainsKey(userInput.Key))
                    {
                        dictionary4.Add(userInput.Key, userInput.Value);
                    }
                    else
                    {
                        dictionary4[userInput.Key] = userInput.Value;
                    }
                }
                list.Add(dictionary4);
            }
            return list;
        }

        private async Task<List<Dictionary<string, object>>> GetSoftwareUpdateDeploymentNodeInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, SoftwareUpdateDeploymentLauncherController softwareUpdateDeploymentLauncher)
        {
            string siteCode = InputParameters.SiteCode;
            string siteServer = InputParameters.SiteServer;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            string text = "";
            text += (softwareUpdateDeploymentLauncher.Success ? "1" : "");
            text += (softwareUpdateDeploymentLauncher.InProgress ? "2" : "");
            text += (softwareUpdateDeploymentLauncher.RequirementsNotMet ? "3" : "");
            text += (softwareUpdateDeploymentLauncher.Unknown ? "4" : "");
            text += (softwareUpdateDeploymentLauncher.Error ? "5" : "");
            IDictionary<uint, ConfigMgrObject> dictComputers = new Dictionary<uint, ConfigMgrObject>();
            ManagementScope scope = new ManagementScope("\\\\" + InputParameters.SiteServer + "\\root\\sms\\site_" + InputParameters.SiteCode);
            scope.Connect();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
                ObjectQuery query = new ObjectQuery("select * from SMS_DeploymentSummary where AssignmentID='" + EscapeWql(parameter["AssignmentID"]?.ToString()) + "'");
                using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);
                managementObjectSearcher.Options.Timeout = new TimeSpan(0, 20, 0);
                using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                foreach (ManagementObject item in managementObjectCollection.Cast<ManagementObject>())
                {
                    RunSoftwareUpdateDeploymentAction(text, item["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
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

        private async Task<List<Dictionary<string, object>>> GetDeploymentNodeInputParametersAsync(InputParameters InputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction, DeploymentLauncherController deploymentLauncher)
        {
            string siteCode = InputParameters.SiteCode;
            string siteServer = InputParameters.SiteServer;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            string text = "";
            text += (deploymentLauncher.Success ? "1" : "");
            text += (deploymentLauncher.InProgress ? "2" : "");
            text += (deploymentLauncher.RequirementsNotMet ? "3" : "");
            text += (deploymentLauncher.Unknown ? "4" : "");
            text += (deploymentLauncher.Error ? "5" : "");
            IDictionary<uint, ConfigMgrObject> dictComputers = new Dictionary<uint, ConfigMgrObject>();
            foreach (IDictionary<string, object> parameter in InputParameters.Parameters)
            {
                switch (uint.Parse(parameter["FeatureType"].ToString()))
                {
                    case 1u:
                        RunApplicationDeploymentAction(text, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                        break;
                    case 2u:
                        RunPackageDeploymentAction(text, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                        break;
                    case 5u:
                        RunSoftwareUpdateDeploymentAction(text, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                        break;
                    case 6u:
                        RunCiDeploymentAction(text, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
                        break;
                    default:
                        RunTaskSequenceDeploymentAction(text, parameter["DeploymentID"].ToString(), InputParameters.SiteServer, InputParameters.SiteCode, ref dictComputers);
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

        public void RunApplicationDeploymentAction(string statusType, string deploymentId, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            string text = "";
            foreach (char item in statusType.ToCharArray())
            {
                text = text + " OR AppStatusType=" + item;
            }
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

        private void PopulateResults(string query, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            ManagementScope scope = new ManagementScope("\\\\" + siteServer + "\\root\\sms\\site_" + siteCode);
            ObjectQuery query2 = new ObjectQuery(query);
            using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query2))
            using (ManagementObjectCollection results = managementObjectSearcher.Get())
            foreach (ManagementBaseObject item in results)
            {
                if (!(item["ResourceID"] is uint num))
                {
                    _logger.LogWarning("RunAction() - Skipping result because ResourceID was null");
                }
                else if (!dictComputers.ContainsKey(num))
                {
                    ConfigMgrObject configMgrObject = new ConfigMgrObject
                    {
                        ResourceID = num,
                        Name = _deviceUtilities.GetComputerFqdn(item),
                        IpAddress = _deviceUtilities.GetComputerIp(item)
                    };
                    dictComputers.Add(num, configMgrObject);
                }
            }
        }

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

        public void RunPackageDeploymentAction(string statusType, string deploymentId, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            string text = "";
            foreach (char item in statusType.ToCharArray())
            {
                text = text + " OR StatusType=" + item;
            }
            if (text.StartsWith(" OR "))
            {
                text = text.Substring(" OR ".Length);
            }

            string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_ClassicDeploymentAssetDetails on SMS_R_System.ResourceID=SMS_ClassicDeploymentAssetDetails.DeviceID where SMS_ClassicDeploymentAssetDetails.DeploymentID='" + EscapeWql(deploymentId) + "' AND (" + text + ")";
            PopulateResults(query, siteServer, siteCode, ref dictComputers);
        }

        public void RunSoftwareUpdateDeploymentAction(string statusType, string deploymentId, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            string text = "";
            foreach (char item in statusType.ToCharArray())
            {
                text = text + " OR StatusType=" + item;
            }
            if (text.StartsWith(" OR "))
            {
                text = text.Substring(" OR ".Length);
            }

            string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_SUMDeploymentAssetDetails ON SMS_R_System.ResourceID=SMS_SUMDeploymentAssetDetails.ResourceID where SMS_SUMDeploymentAssetDetails.AssignmentUniqueID='" + EscapeWql(deploymentId) + "' AND (" + text + ")";
            PopulateResults(query, siteServer, siteCode, ref dictComputers);
        }

        public void RunTaskSequenceDeploymentAction(string statusType, string deploymentId, string siteServer, string siteCode, ref IDictionary<uint, ConfigMgrObject> dictComputers)
        {
            string text = "";
            foreach (char item in statusType.ToCharArray())
            {
                text = text + " OR StatusType=" + item;
            }
            if (text.StartsWith(" OR "))
            {
                text = text.Substring(" OR ".Length);
            }

            string query = "select distinct SMS_R_System.* from SMS_R_System JOIN SMS_ClassicDeploymentAssetDetails on SMS_R_System.ResourceID=SMS_ClassicDeploymentAssetDetails.DeviceID where SMS_ClassicDeploymentAssetDetails.DeploymentID='" + EscapeWql(deploymentId) + "' AND (" + text + ")";
            PopulateResults(query, siteServer, siteCode, ref dictComputers);
        }

        private async Task<List<Dictionary<string, object>>> GetDeviceNodeInputParametersAsync(InputParameters inputParameters, Dictionary<string, object> userInputs, BuilderAction builderAction)
        {
            string siteCode = inputParameters.SiteCode;
            string siteServer = inputParameters.SiteServer;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            HashSet<string> alreadySelected = new HashSet<string>();
            string text2 = string.Empty;

            foreach (IDictionary<string, object> parameter in inputParameters.Parameters)
            {
                if (parameter.TryGetValue("ResourceID", out object rawValue))
                {
                    string idString = rawValue?.ToString();

                    if (!string.IsNullOrEmpty(idString) && !alreadySelected.Contains(idString))
                    {
                        alreadySelected.Add(idString);
                        text2 = text2 + " OR ResourceID='" + EscapeWql(idString) + "'";
                    }
                }
            }

            if (!string.IsNullOrEmpty(text2))
            {
                text2 = text2.Substring(text2.IndexOf(" OR ") + " OR ".Length);
            }

            WqlObjectQuery query = new WqlObjectQuery("Select Distinct * From SMS_CombinedDeviceResources where (" + text2 + ") AND ResourceType='2'");
            ManagementScope scope = new ManagementScope("\\\\" + siteServer + "\\root\\sms\\site_" + siteCode);
            using ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(scope, query);

            try
            {
                using ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
                foreach (ManagementBaseObject item3 in managementObjectCollection)
                {
                    string computerFqdn2 = _deviceUtilities.GetComputerFqdn(item3);
                    string computerIp2 = _deviceUtilities.GetComputerIp(item3);
                    Dictionary<string, object> dictionary2 = new Dictionary<string, object>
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
                            computerFqdn2
                        },
                        {
                            "IPAddress",
                            computerIp2
                        },
                        {
                            "ResourceID",
                            item3["ResourceID"]
                        }
                    };
                    foreach (KeyValuePair<string, object> userInput2 in userInputs)
                    {
                        if (!dictionary2.ContainsKey(userInput2.Key))
                        {
                            dictionary2.Add(userInput2.Key, userInput2.Value);
                            continue;
                        }
                        dictionary2[userInput2.Key] = userInput2.Value;
                    }
                    list.Add(dictionary2);
                }
            }
            catch (Exception ex)
            {
                _logger.LogDebug("getDeviceNodeInputParameters() - Did not find any unknown records, looking for SMS_R_System records", ex);
            }

            if (string.IsNullOrEmpty(text2))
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

            query = new WqlObjectQuery("Select Distinct * From SMS_R_System where " + text2);
            using ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(scope, query);
            using ManagementObjectCollection managementObjectCollection2 = managementObjectSearcher2.Get();
            foreach (ManagementBaseObject item4 in managementObjectCollection2)
            {
                string computerFqdn = _deviceUtilities.GetComputerFqdn(item4);
                string computerIp = _deviceUtilities.GetComputerIp(item4);
                Dictionary<string, object> dictionary2 = new Dictionary<string, object>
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
                        item4["ResourceID"]
                    }
                };
                foreach (KeyValuePair<string, object> userInput2 in userInputs)
                {
                    if (!dictionary2.ContainsKey(userInput2.Key))
                    {
                        dictionary2.Add(userInput2.Key, userInput2.Value);
                        continue;
                    }
                    dictionary2[userInput2.Key] = userInput2.Value;
                }
                list.Add(dictionary2);
            }
            if (list.Count == 0)
            {
                foreach (IDictionary<string, object> parameter2 in inputParameters.Parameters)
                {
                    Dictionary<string, object> dictionary3 = new Dictionary<string, object>();
                    foreach (KeyValuePair<string, object> item5 in parameter2)
                    {
                        dictionary3.Add(item5.Key, item5.Value);
                    }

                    list.Add(dictionary3);
                }
            }
            return list;
        }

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
                foreach (InputParameterBuilder inputParameter in builderAction.Graph.Start.InputParameters)
                {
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
