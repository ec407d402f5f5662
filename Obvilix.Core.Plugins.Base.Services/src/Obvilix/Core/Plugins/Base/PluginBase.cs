/*
 * Turns a plugin type T into a server plugin by reflecting over it once, in the constructor. The
 * single PluginAttribute supplies the plugin name, and class-level SettingAttribute entries become
 * plugin-scoped default settings. Each public method carrying an ActionAttribute becomes an
 * AttributeObvilixAction, stored under its action name together with the plugin instance, setting
 * provider and CIM session provider. The other members only read that state: they list settings,
 * permissions and actions, or look one action up by name. GetComputerName is a separate helper
 * that strips '$' and can append a domain suffix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;

namespace  Obvilix.Core.Plugins.Base
{
    internal class PluginBase<T> : IObvilixServerPlugin where T : IObvilixServerPluginInterface
    {
        public string Name { get; set; }
        /// <summary>
        /// May be null; every use goes through ?. so logging is optional.
        /// </summary>
        private readonly ILogger<T> Log;

        /// <summary>
        /// Default settings read from class attributes; GetSettings returns this same list, not a
        /// copy.
        /// </summary>
        private readonly List<Setting> Settings = new List<Setting>();

        /// <summary>
        /// Maps action name to action; filled only in the constructor, and for a duplicate name the
        /// first method found is kept.
        /// </summary>
        private readonly Dictionary<string, AttributeObvilixAction> _methods = new Dictionary<string, AttributeObvilixAction>();

        /// <exception cref="Exception">Thrown when something bad happens.</exception>
        public PluginBase(
            ILogger<T> log,
            T instance,
            IReadOnlyPluginSettingProvider settingProvider,
            IObvilixCimSessionProvider sessionProvider
        )
        {
            Log = log;
            // Attributes and methods come from the generic argument T, not from the runtime type
            // of instance, so a subclass passed as instance adds no actions or settings.
            Type InstanceType = typeof(T);
            object[] attributes = InstanceType.GetCustomAttributes(typeof(PluginAttribute), false);
            // Exactly one PluginAttribute must be declared directly on T; inherit is false, so one
            // on a base class does not count, and a failure here aborts construction.
            if (attributes.Length != 1)
            {
                throw new Exception(InstanceType + " missing required PluginAttribute");
            }
            Name = ((PluginAttribute)attributes[0]).Name;
            if (string.IsNullOrEmpty(Name))
            {
                throw new Exception(InstanceType + " missing required Name parameter for PluginAttribute");
            }
            Log?.LogDebug("AttributePluginBase2<" + Name + ">(): Loading plugin information.");

            // Each SettingAttribute becomes a Plugin-scoped Setting under this plugin's name, with
            // DefaultValue as Value; PopulateSettingsHostedService inserts these into the Settings
            // table when no row exists.
            foreach (SettingAttribute settingAttribute in InstanceType.GetCustomAttributes(typeof(SettingAttribute), false))
            {
                Settings.Add(
                    new Setting
                    {
                        Name = settingAttribute.Name,
                        Plugin = Name,
                        Scope = SettingScope.Plugin,
                        Type = settingAttribute.Type,
                        Value = settingAttribute.DefaultValue
                    }
                );
            }

            // GetMethods returns public instance and static methods, inherited ones included; with
            // inherit true, an ActionAttribute on an overridden base method also marks the
            // override.
            IEnumerable<System.Reflection.MethodInfo> methods = InstanceType.GetMethods()
                .Where(m => m.GetCustomAttributes(typeof(ActionAttribute), true).Length > 0);

            foreach (var method in methods)
            {
                Log?.LogDebug("AttributePluginBase2<" + Name + ">(): Loading method info for " + method.Name);

                Dictionary<string, Type> outputParameters = method.GetOutputParameters();
                List<InputParameter> inputParameters = method.GetSanitizedInputParameters();

                // Known types are the raw output parameter types plus each input's sanitized type
                // converted back to a Type; duplicates are kept.
                List<Type> knownTypes = outputParameters.Values.ToList();
                foreach (InputParameter param in inputParameters)
                {
                    knownTypes.Add(param.SanitizedType.ToType());
                }

                // Only the first ActionAttribute counts; its runtime type drives the switch below,
                // so a DeviceActionAttribute or UserActionAttribute adds extra checks.
                object attribute = method.GetCustomAttributes(typeof(ActionAttribute), true).First();
                ActionAttribute attr = attribute as ActionAttribute;
                string name = method.Name;
                if (!string.IsNullOrEmpty(attr.Name))
                {
                    name = attr.Name;
                }
                // Permission falls back to the action name when RequiredPermission is empty, so an
                // action 'RestartDevice' without one needs the permission 'RestartDevice'.
                // OutputParameters uses the sanitized list, while KnownTypes was built from the
                // unsanitized one.
                AttributeObvilixAction AttributeObvilixAction = new AttributeObvilixAction(settingProvider, sessionProvider)
                {
                    Name = name,
                    Instance = instance,
                    Method = method,
                    InputParameters = inputParameters,
                    OutputParameters = method.GetSanitizedOutputParameters(),
                    Permission = string.IsNullOrEmpty(attr.RequiredPermission) ? name : attr.RequiredPermission,
                    KnownTypes = knownTypes,
                    SkipPermissionsCheck = attr.SkipPermissionsCheck,
                    ValidScopes = attr.ValidScopes,
                    HideFromBuilderAction = attr.HideFromBuilderAction,
                    AllowDirectExecution = attr.AllowDirectExecution,
                    LicenseType = attr.LicenseType,
                    McpEnabled = attr.McpEnabled,
                    Description = attr.Description,
                    IsDestructive = attr.IsDestructive,
                    IsReadonly = attr.IsReadonly,
                    IsIdempotent = attr.IsIdempotent
                };

                switch (attribute)
                {
                    // Device actions need an input parameter named exactly 'ComputerName'
                    // (case-sensitive); without it the constructor throws and the whole plugin
                    // fails to load.
                    case DeviceActionAttribute deviceActionAttribute:
                        /* There is probably a better way to check this, but this works */
                        if (inputParameters.Where(i => i.Name == "ComputerName").Count() == 0)
                        {
                            throw new ArgumentException(method.Name + " missing required Computer Name input parameter attribute");
                        }
                        AttributeObvilixAction.ComputerAction = true;
                        AttributeObvilixAction.SkipComputerPrerequisites = deviceActionAttribute.SkipComputerPrerequisites;
                        break;
                    // User actions likewise need an input named exactly 'UserName'.
                    case UserActionAttribute:
                        /* There is probably a better way to check this, but this works */
                        if (inputParameters.Where(i => i.Name == "UserName").Count() == 0)
                        {
                            throw new ArgumentException(method.Name + " missing required User Name input parameter attribute");
                        }
                        AttributeObvilixAction.UserAction = true;
                        break;
                    default:
                        break;
                }
                // A duplicate action name is logged and skipped rather than thrown; GetMethods
                // gives no guaranteed order, so which method survives is not fixed.
                if (!_methods.ContainsKey(name))
                {
                    _methods.Add(name, AttributeObvilixAction);
                }
                else
                {
                    Log?.LogWarning("PluginBase._methods already contains an object with key \"" + name + "\"");
                }
            }
        }

        public IList<Setting> GetSettings()
        {
            return Settings;
        }

        /// <summary>
        /// Collects distinct permission strings across all actions, e.g. three actions sharing
        /// RequiredPermission 'Admin' give one 'Admin' entry; the order is not defined.
        /// </summary>
        public virtual IEnumerable<string> GetPermissions()
        {
            HashSet<string> permissions = new HashSet<string>();
            foreach (var permission in _methods.Values.Select(item => item.Permission))
            {
                if (!permissions.Contains(permission))
                {
                    permissions.Add(permission);
                }
            }

            return permissions;
        }

        /// <summary>
        /// Exact, case-sensitive lookup in the constructor-built dictionary; an unknown name throws
        /// ArgumentException with the name in the message and as the parameter name.
        /// </summary>
        public IObvilixServerAction GetAction(string name)
        {
            if (!_methods.ContainsKey(name))
            {
                throw new ArgumentException(name + " was not found", name);
            }
            return _methods[name];
        }

        /// <summary>
        /// Retrieves a list of actions.
        /// </summary>
        /// <returns>
        /// An IEnumerable object containing ObvilixPluginAction objects.
        /// </returns>
        public IEnumerable<ObvilixPluginAction> GetActions()
        {
            // Builds fresh descriptor objects on each call, while the parameter lists are shared
            // with the stored actions; Type prefers Device over User over Generic.
            List<ObvilixPluginAction> actions = new List<ObvilixPluginAction>();
            foreach (AttributeObvilixAction method in _methods.Values)
            {
                actions.Add(new ObvilixPluginAction
                {
                    Name = method.Name,
                    PluginName = Name,
                    InputParameters = method.InputParameters,
                    OutputParameters = method.OutputParameters,
                    Type = method.ComputerAction ? ActionType.Device : method.UserAction ? ActionType.User : ActionType.Generic,
                    RequiredPermission = method.Permission,
                    ValidScopes = method.ValidScopes,
                    HideFromBuilderAction = method.HideFromBuilderAction,
                    AllowDirectExecution = method.AllowDirectExecution,
                    LicenseType = method.LicenseType,
                    McpEnabled = method.McpEnabled,
                    IsDestructive = method.IsDestructive,
                    IsIdempotent = method.IsIdempotent,
                    IsReadonly = method.IsReadonly,
                    Description = method.Description
                }
                );
            }
            return actions;
        }

        /// <summary>
        /// Removes every '$', then appends the domain if FQDN use is on and the name does not
        /// already end with it. Example: 'PC01$' with 'corp.local' and FQDN on gives
        /// 'PC01.corp.local'; 'pc01.CORP.LOCAL' stays unchanged because the suffix check ignores
        /// case. A null useFqdn reads the setting from the provider; a null ComputerName throws.
        /// </summary>
        public async Task<string> GetComputerName(string ComputerName, string domainName, IReadOnlyPluginSettingProvider settingProvider, bool? useFqdn = null)
        {
            string computerName = ComputerName.Replace("$", "");
            if (useFqdn == null)
                useFqdn = await settingProvider.UseFQDN();
            if (useFqdn.Value && !string.IsNullOrEmpty(domainName) && !computerName.EndsWith("." + domainName, StringComparison.OrdinalIgnoreCase))
            {
                computerName = computerName + $".{domainName}";
            }
            return computerName;
        }
    }
}
