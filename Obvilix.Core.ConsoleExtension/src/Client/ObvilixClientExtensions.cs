using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Settings;

namespace Obvilix.Core.ConsoleExtension.Client
{
    /// <summary>
    /// Typed calls over <see cref="IObvilixClient.RunAction"/>.
    /// </summary>
    public static class ObvilixClientExtensions
    {
        /// <summary>
        /// Runs an action and returns its successful results as <typeparamref name="T"/>.
        /// </summary>
        public static async Task<IEnumerable<T>> RunActionWithMultipleResults<T>(this IObvilixClient client, string plugin, string action,
            List<Dictionary<string, object>> inputParameters = null,
            Action<ObvilixSuccessResult<T>> successAction = null,
            Action<ObvilixFailureResult> errorAction = null)
        {
            var envelopes = await client.RunAction(plugin, action, inputParameters);
            var results = new List<T>();
            foreach (var envelope in envelopes.Where(e => e?.Result != null))
            {
                if (envelope.Result.IsSuccessful)
                {
                    var result = ConvertResult<T>(envelope.Result.Result);
                    results.Add(result);
                    successAction?.Invoke(new ObvilixSuccessResult<T> { Result = result, InputParameters = envelope.InputParameters });
                }
                else
                {
                    errorAction?.Invoke(ToFailure(envelope));
                }
            }

            return results;
        }

        /// <summary>
        /// Runs an action once with <paramref name="inputParameters"/> and returns its result; throws with the
        /// error message when it failed.
        /// </summary>
        public static async Task<T> RunActionWithSingleResult<T>(this IObvilixClient client, string plugin, string action,
            Dictionary<string, object> inputParameters = null)
        {
            var envelopes = await client.RunAction(plugin, action, new List<Dictionary<string, object>> { inputParameters ?? new Dictionary<string, object>() });
            var envelope = envelopes.FirstOrDefault(e => e?.Result != null);
            if (envelope == null)
            {
                return default;
            }

            if (!envelope.Result.IsSuccessful)
            {
                throw new InvalidOperationException(envelope.Result.ErrorMessage);
            }

            return ConvertResult<T>(envelope.Result.Result);
        }

        /// <summary>
        /// Runs an action whose results are not needed. Unless <paramref name="silent"/>, a failed run throws
        /// with its error messages.
        /// </summary>
        public static async Task RunActionNoResults(this IObvilixClient client, string plugin, string action,
            List<Dictionary<string, object>> inputParameters = null, bool silent = false)
        {
            var envelopes = await client.RunAction(plugin, action, inputParameters);
            var errors = envelopes.Where(e => e?.Result != null && !e.Result.IsSuccessful)
                .Select(e => e.Result.ErrorMessage)
                .ToList();
            if (!silent && errors.Count > 0)
            {
                throw new InvalidOperationException(string.Join(Environment.NewLine, errors));
            }
        }

        /// <summary>
        /// All global and plugin settings (Administration plugin).
        /// </summary>
        public static async Task<IEnumerable<Setting>> GetAllSettings(this IObvilixClient client)
        {
            return await client.RunActionWithMultipleResults<Setting>("Administration", "GetAllSettings");
        }

        /// <summary>
        /// Changes a setting of a plugin (Administration plugin).
        /// </summary>
        public static Task ChangeSetting(this IObvilixClient client, string plugin, string settingName, SettingScope scope, string settingValue)
        {
            return client.RunActionNoResults("Administration", "ChangeSetting", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>
                {
                    { "PluginName", plugin },
                    { "SettingName", settingName },
                    { "SettingScope", scope },
                    { "SettingValue", settingValue }
                }
            });
        }

        /// <summary>
        /// Changes a global setting (Administration plugin).
        /// </summary>
        public static Task ChangeGlobalSetting(this IObvilixClient client, string settingName, string settingValue)
        {
            return client.ChangeSetting(null, settingName, SettingScope.Global, settingValue);
        }

        private static T ConvertResult<T>(object result)
        {
            if (result is T typed)
            {
                return typed;
            }

            return result == null ? default : JToken.FromObject(result).ToObject<T>();
        }

        private static ObvilixFailureResult ToFailure(ObvilixResultEnvelope envelope)
        {
            return new ObvilixFailureResult
            {
                ErrorMessage = envelope.Result.ErrorMessage,
                StackTrace = envelope.Result.StackTrace,
                ErrorUrl = envelope.Result.ErrorUrl,
                Result = envelope.Result.Result,
                InputParameters = envelope.InputParameters
            };
        }
    }
}
