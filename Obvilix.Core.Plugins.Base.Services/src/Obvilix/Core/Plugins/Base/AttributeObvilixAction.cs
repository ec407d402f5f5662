/*
 * Turns a reflected plugin method into an IObvilixServerAction that callers run through the Action
 * delegate, which streams ObvilixResult values. A run first maps the incoming parameter dictionary
 * onto the method's parameters. For device actions it then checks the target computer, invokes the
 * method by reflection and unwraps whatever it returns into results. Instance, Method and the
 * descriptive properties must be set by whoever builds the object before Action is called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Management.Infrastructure;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.Core.Plugins.Base
{
    internal class AttributeObvilixAction : IObvilixServerAction
    {
        private readonly IReadOnlyPluginSettingProvider _settingProvider;

        private readonly IObvilixCimSessionProvider _sessionProvider;

        /// <summary>
        /// Starts as true, so an action counts as destructive unless its builder clears the flag.
        /// </summary>
        public bool IsDestructive { get; set; } = true;

        public AttributeObvilixAction(IReadOnlyPluginSettingProvider settingProvider, IObvilixCimSessionProvider sessionProvider)
        {
            _settingProvider = settingProvider;
            _sessionProvider = sessionProvider;
            // Binding here means every call to Action goes through argument mapping and result
            // unwrapping.
            Action = RunAction;
        }

        public object Instance { get; set; }

        public MethodInfo Method { get; set; }

        public bool ComputerAction { get; set; }

        public bool UserAction { get; set; }

        public string Name { get; set; }

        public string Permission { get; set; }

        public bool SkipPermissionsCheck { get; set; }

        public bool SkipComputerPrerequisites { get; set; }

        public ObvilixActionDelegate Action { get; set; }

        public IEnumerable<Type> KnownTypes { get; set; }

        public List<InputParameter> InputParameters { get; set; }

        public Dictionary<string, SanitizedType> OutputParameters { get; set; }

        public ScopeClass ValidScopes { get; set; }

        public bool AllowDirectExecution { get; set; }

        public List<SettingAttribute> Settings { get; set; }

        public bool HideFromBuilderAction { get; set; }

        public LicenseType LicenseType { get; set; }

        public bool McpEnabled { get; set; }

        public string Description { get; set; }

        public bool IsIdempotent { get; set; }
        public bool IsReadonly { get; set; }

        /// <summary>
        /// Arguments are built before the prerequisite check, so a missing or unconvertible
        /// argument fails before any contact with the computer.
        /// </summary>
        private async IAsyncEnumerable<ObvilixResult> RunAction(IDictionary<string, object> parameters, IGenericCallback callback)
        {
            var args = await BuildActionArguments(parameters, callback);

            if (ComputerAction)
            {
                await CheckComputerPrerequisites(parameters, _settingProvider, _sessionProvider);
            }

            // Exceptions thrown inside the target method reach the caller wrapped in
            // TargetInvocationException, as MethodInfo.Invoke does.
            var result = Method.Invoke(Instance, args.ToArray());

            // Async streams are relayed item by item, so the caller sees each item as the method
            // yields it; items that are already ObvilixResult pass through unwrapped.
            if (result is IAsyncEnumerable<object> asyncEnumerable)
            {
                await foreach (var item in asyncEnumerable)
                {
                    yield return item is ObvilixResult itemResult 
                        ? itemResult 
                        : ObvilixResult.Success(item);
                }

                yield break;
            }

            // For Task<T> the awaited value is read through the Result property; a plain Task
            // leaves null, which the default case reports as Success(null).
            if (result is Task taskWithGeneric)
            {
                await taskWithGeneric;

                result = Method.ReturnType.IsGenericType
                    ? taskWithGeneric.GetType().GetProperty("Result")?.GetValue(taskWithGeneric)
                    : null;
            }

            switch (result)
            {
                // String and IDictionary are matched before IEnumerable so they become one result
                // rather than being split into characters or entries.
                case string:
                    yield return ObvilixResult.Success(result);
                    yield break;

                case IDictionary:
                    yield return ObvilixResult.Success(result);
                    yield break;

                case IEnumerable enumerable:
                {
                    // Each element of a synchronous sequence becomes its own result, e.g. a list
                    // of three names yields three Success results.
                    foreach (var item in enumerable)
                    {
                        yield return item is ObvilixResult itemResult 
                            ? itemResult 
                            : ObvilixResult.Success(item);
                    }

                    yield break;
                }
                case ObvilixResult obvilixResult:
                    yield return obvilixResult;
                    yield break;

                default:
                    yield return ObvilixResult.Success(result);
                    yield break;
            }
        }

        /// <summary>
        /// Walks the method's parameters in declaration order, so the returned list lines up
        /// positionally with what Method.Invoke expects.
        /// </summary>
        private async Task<List<object>> BuildActionArguments(IDictionary<string, object> parameters, IGenericCallback callback)
        {
            var args = new List<object>();

            foreach (var x in Method.GetParameters())
            {
                if (typeof(IGenericCallback).IsAssignableFrom(x.ParameterType))
                {
                    // A generic callback parameter such as IGenericCallback<T> gets a
                    // GenericCallbackBase<T> built around the raw callback; a non-generic one
                    // receives the callback itself.
                    if (x.ParameterType.GenericTypeArguments.Length > 0)
                    {
                        var genericCallbackType = typeof(GenericCallbackBase<>).MakeGenericType(x.ParameterType.GenericTypeArguments);
                        var genericObj = Activator.CreateInstance(genericCallbackType, callback);
                        args.Add(genericObj);
                    }
                    else
                    {
                        args.Add(callback);
                    }

                    continue;
                }

                var input = x.GetCustomAttributes(typeof(InputParameterAttribute), false);
                var n = x.Name;
                // An InputParameterAttribute name replaces the C# parameter name as the dictionary
                // key.
                if (input.Length == 1)
                {
                    n = ((InputParameterAttribute)input[0]).Name;
                }

                // Presence is checked before the ComputerName special case, so a required
                // ComputerName key must exist even when an IP address will be used instead.
                if (!x.IsOptional && !parameters.ContainsKey(n))
                {
                    throw new ArgumentException($"Missing argument {n}");
                }

                if (x.IsOptional && !parameters.ContainsKey(n))
                {
                    args.Add(x.DefaultValue);
                    continue;
                }

                // The method receives the resolved name or address, not the raw value from the
                // dictionary.
                if (ComputerAction && n == "ComputerName")
                {
                    args.Add(await GetComputerName(parameters, _settingProvider));
                    continue;
                }

                if (x.ParameterType.IsEnum && parameters[n] != null)
                {
                    // Enum.ToObject takes an integral value, e.g. 2 becomes the enum member whose
                    // value is 2.
                    args.Add(Enum.ToObject(x.ParameterType, parameters[n]));
                    continue;
                }

                if (x.ParameterType == typeof(IEnumerable<uint>))
                {
                    if (parameters[n] is IEnumerable<uint> list)
                    {
                        args.Add(list);
                    }
                    else
                    {
                        // A single value is wrapped, e.g. "5" becomes a one-element list holding
                        // 5u.
                        args.Add(new List<uint> { Convert.ToUInt32(parameters[n]) });
                    }

                    continue;
                }

                if (x.ParameterType == typeof(IEnumerable<string>))
                {
                    // A lone string is IEnumerable<char>, not IEnumerable<string>, so it falls to
                    // the else branch and is wrapped in a one-element list.
                    if (parameters[n] is IEnumerable<string> list)
                    {
                        args.Add(list);
                    }
                    else
                    {
                        args.Add(new List<string> { parameters[n].ToString() });
                    }

                    continue;
                }

                // A non-dictionary value is wrapped under its own key, e.g. Filter = 3 becomes {
                // "Filter": 3 }.
                if (parameters[n] != null && x.ParameterType == typeof(Dictionary<string, object>)
                    && parameters[n].GetType() != typeof(Dictionary<string, object>))
                {
                    var newDictionary = new Dictionary<string, object>
                    {
                        { n, parameters[n] }
                    };
                    args.Add(newDictionary);
                    continue;
                }

                try
                {
                    // If conversion throws, the raw value is passed on and Invoke decides whether
                    // it fits.
                    args.Add(Convert.ChangeType(parameters[n], x.ParameterType));
                }
                catch
                {
                    args.Add(parameters[n]);
                }
            }

            return args;
        }

        /// <summary>
        /// Returns the IPAddress parameter when the IP setting is on and that value is not blank.
        /// Otherwise it returns ComputerName, shortened to its first label unless FQDN use is
        /// enabled.
        /// </summary>
        private static async Task<string> GetComputerName(IDictionary<string, object> parameters, IReadOnlyPluginSettingProvider settingProvider)
        {
            if (await settingProvider.UseIpInsteadOfComputerName())
            {
                string ipAddress = null;

                if (parameters.TryGetValue("IPAddress", out var val))
                {
                    ipAddress = val?.ToString();
                }

                if (!string.IsNullOrWhiteSpace(ipAddress))
                {
                    return ipAddress;
                }
            }

            var computerName = parameters["ComputerName"]?.ToString();

            if (string.IsNullOrWhiteSpace(computerName))
            {
                throw new ArgumentException($"The device action is missing the {"ComputerName"} argument ");
            }

            if (!await settingProvider.UseFQDN())
            {
                // E.g. "pc01.corp.local" becomes "pc01"; ".corp" becomes an empty string and is
                // rejected by the check below.
                computerName = computerName.Split('.')[0];
            }

            if (string.IsNullOrWhiteSpace(computerName))
            {
                throw new ArgumentException($"The device action is missing the {"ComputerName"} argument ");
            }

            return computerName;
        }

        /// <summary>
        /// The check uses the raw ComputerName value, not the IP address or short name that
        /// GetComputerName may hand to the method.
        /// </summary>
        private async Task CheckComputerPrerequisites(IDictionary<string, object> parameters,
            IReadOnlyPluginSettingProvider settingProvider,
            IObvilixCimSessionProvider sessionProvider)
        {
            if (SkipComputerPrerequisites)
            {
                return;
            }

            try
            {
                // A new checker is created for each run, so no check state is kept between calls.
                await new ComputerPrerequisiteChecker(settingProvider, sessionProvider).CheckComputerPrerequisites(parameters["ComputerName"]?.ToString());
            }
            catch (ComputerNotOnException e)
            {
                // Only ComputerNotOnException is rewrapped, with an empty message and a
                // troubleshooting documentation address; other failures propagate unchanged.
                var obvilixException = new ObvilixException(e, "");
                obvilixException.DocumentationURL = "https://docs.vendor.example/features/Troubleshooting/Error_Codes/Computer_is_not_on/index.html";
                throw obvilixException;
            }
        }
    }
}
