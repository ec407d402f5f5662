/*
 * At host startup, runs every registered IDbMigrator and then fills the Settings table with
 * default rows for global settings and for each plugin's declared settings that are not stored
 * yet. Existing rows are never changed, so values edited in the database survive restarts. All
 * work shares one scope and is saved once at the end. Any exception is logged as a warning, and
 * startup continues without the defaults.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Common.Entry;
using Obvilix.Core.Plugins.Base.Data;
using Obvilix.Core.Plugins.Base.Settings;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Services
{
    internal class PopulateSettingsHostedService(IServiceScopeFactory scopeProvider, ILogger<PopulateSettingsHostedService> logger) : IHostedService
    {
        private readonly IServiceScopeFactory _scopeProvider = scopeProvider;
        private readonly ILogger<PopulateSettingsHostedService> _logger = logger;

        public async Task StartAsync(CancellationToken cancellationToken)
        {
            try
            {
                using IServiceScope scope = _scopeProvider.CreateScope();
                //Attempt to apply migrations.
                foreach (IDbMigrator migrator in scope.ServiceProvider.GetServices<IDbMigrator>())
                {
                    // Migrations run first so the Settings table exists with the current schema
                    // before it is read below.
                    await migrator.ApplyMigrations();
                }

                //Populating settings table
                using AdministrationContext context = scope.ServiceProvider.GetService<AdministrationContext>();
                // The key is scope name, plugin and setting name joined with no separator, e.g.
                // Plugin, 'Ad' and 'Timeout' give 'PluginAdTimeout'; two rows with the same key
                // make ToDictionaryAsync throw and skip population.
                var dbSettings = await context.Settings.ToDictionaryAsync(x => x.Scope.ToString() + x.Plugin + x.Name, x => x);

                var plugins = scope.ServiceProvider.GetServices<IObvilixServerPlugin>();

                foreach (var setting in GlobalSettings.GetGlobalSettings())
                {
                    // Uses the same key form as the dictionary, so only settings with no stored
                    // row are added.
                    if (!dbSettings.ContainsKey(setting.Scope.ToString() + setting.Plugin + setting.Name))
                    {
                        _logger.LogDebug("Adding default value for global setting {SettingName}: {SettingValue}", setting.Name, setting.Value);
                        await context.Settings.AddAsync(
                            new Models.Setting
                            {
                                Name = setting.Name,
                                Plugin = setting.Plugin,
                                Scope = setting.Scope,
                                Value = setting.Value,
                                Type = setting.Type
                            }
                        );
                    }
                }

                // Plugin defaults come from each plugin's GetSettings, e.g. PluginBase's list
                // built from SettingAttribute values.
                foreach (var plugin in plugins)
                {
                    foreach (var setting in plugin.GetSettings())
                    {
                        if (!dbSettings.ContainsKey(setting.Scope.ToString() + setting.Plugin + setting.Name))
                        {
                            _logger.LogDebug("Adding default value for plugin setting {SettingName}: {SettingValue}", setting.Name, setting.Value);
                            await context.Settings.AddAsync(
                                new Models.Setting
                                {
                                    Name = setting.Name,
                                    Plugin = setting.Plugin,
                                    Scope = setting.Scope,
                                    Value = setting.Value,
                                    Type = setting.Type
                                }
                            );
                        }
                    }
                }
                // One save inserts all new rows together; if it fails, none of them are written.
                await context.SaveChangesAsync();
                _logger.LogDebug("Successfully populated Settings table");
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Unable to populate Settings table: ");
            }
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }
    }
}
