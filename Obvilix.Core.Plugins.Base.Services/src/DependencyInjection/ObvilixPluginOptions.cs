using Obvilix.Core.Plugins.Base.Services.Scheduler;

namespace Obvilix.Core.Plugins.Base.DependencyInjection
{
    /// <summary>
    /// Options of <see cref="ServiceCollectionExtensions.AddObvilixBasePlugins{TSettings, TLicense, TConnections}"/>;
    /// hosts bind them from their "Scheduler" configuration section.
    /// </summary>
    public class ObvilixPluginOptions
    {
        /// <summary>
        /// Run actions under the caller's Windows identity (impersonation scheduler).
        /// </summary>
        public bool UseImpersonation { get; set; }

        /// <summary>
        /// SQLite database of the plugin settings (<see cref="Data.AdministrationContext"/>).
        /// </summary>
        public string SqliteDbConnectionString { get; set; }

        /// <summary>
        /// Jobs the scheduler may start per replenish interval.
        /// </summary>
        public int JobsPerReplenish { get; set; } = SchedulerConfiguration.DefaultJobsPerReplenish;

        public int JobReplenishIntervalSeconds { get; set; } = SchedulerConfiguration.DefaultJobReplenishIntervalSeconds;
    }
}
