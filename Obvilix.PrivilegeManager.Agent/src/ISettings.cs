using System;
using System.Threading.Tasks;
using Obvilix.PrivilegeManager.Dto;

namespace Obvilix.PrivilegeManager.Agent
{
    /// <summary>
    /// Settings interface
    /// </summary>
    public interface ISettings
    {
        /// <summary>
        /// Loads the local cache.
        /// </summary>
        /// <returns>The agent cache containing agent information</returns>
        AgentCache LoadLocalCache();

        /// <summary>
        /// Saves the local cache.
        /// </summary>
        /// <param name="value">The value.</param>
        void SaveLocalCache(AgentCache value);

        /// <summary>
        /// Gets or sets the report date.
        /// </summary>
        DateTime ReportDate { get; set; }

        /// <summary>
        /// Gets the update settings age minutes.
        /// </summary>
        /// <returns>Double indicating the amount of minutes since the last update settings</returns>
        double GetUpdateSettingsAgeMinutes();

        /// <summary>
        /// Gets the report age in minutes.
        /// </summary>
        /// <returns>Double indicating the amount of minutes since the last report time</returns>
        double GetReportAgeMinutes();

        /// <summary>
        /// Gets the agent settings asynchronous.
        /// </summary>
        /// <returns>AgentSettings, possibly with Managed users flagging the settings as changes</returns>
        Task<AgentSettings> GetAgentSettingsAsync();

        /// <summary>
        /// Gets the registry settings.
        /// </summary>
        /// <returns>The settings currently present in the registry</returns>
        AgentSettings GetRegistrySettings();

        /// <summary>
        /// Saves the new settings.
        /// </summary>
        /// <param name="settings">The settings.</param>
        /// <param name="lastUpdateSettingsTime">The last update settings time.</param>
        void SaveNewSettings(AgentSettings settings, DateTime? lastUpdateSettingsTime);

        /// <summary>
        /// Resets the last update settings time.
        /// </summary>
        void ResetLastUpdateSettingsTime();
    }
}
