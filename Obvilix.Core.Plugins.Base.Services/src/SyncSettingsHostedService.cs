/*
 * Runs once in the background after the host starts, copying values from the settings provider's
 * GetAllSettings onto matching Settings rows. Only rows that already exist are updated; unmatched
 * settings are skipped and nothing is inserted. A failed pass is retried every five minutes until
 * one succeeds or the host stops.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Data;
using Obvilix.Core.Plugins.Base.Services.Settings;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Services
{
	public class SyncSettingsHostedService : BackgroundService
	{
		private readonly IServiceScopeFactory _serviceScopeFactory;
		private readonly ILogger<SyncSettingsHostedService> _logger;
		public SyncSettingsHostedService(IServiceScopeFactory serviceScopeFactory, ILogger<SyncSettingsHostedService> logger)
		{
			_serviceScopeFactory = serviceScopeFactory;
			_logger = logger;
		}
		protected override async Task ExecuteAsync(CancellationToken stoppingToken)
		{
			bool successfullySynced = false;
			// The loop ends after the first successful pass; cancellation is checked only between
			// attempts and during the retry delay.
			while (!successfullySynced && !stoppingToken.IsCancellationRequested)
			{
				try
				{
					using IServiceScope scope = _serviceScopeFactory.CreateScope();
					var settingsProvider = scope.ServiceProvider.GetRequiredService<IReadOnlyPluginSettingProvider>();
					var defaultSettings = await settingsProvider.GetAllSettings();

					using AdministrationContext context = scope.ServiceProvider.GetRequiredService<AdministrationContext>();
					var dbSettings = await context.Settings.ToDictionaryAsync(x => x.Scope.ToString() + x.Plugin + x.Name, x => x);
					bool settingsChanged = false;
					foreach (var setting in defaultSettings)
					{
						// Global keys leave out the plugin, e.g. 'Global' and 'Timeout' give
						// 'GlobalTimeout', which matches the database key only when the stored
						// row's Plugin is null or empty.
						var key = setting.Scope == Core.Plugins.Base.Settings.SettingScope.Global ? setting.Scope + setting.Name : setting.Scope.ToString() + setting.Plugin + setting.Name;
						if (dbSettings.TryGetValue(key, out var Dbsetting))
						{
							// Case-sensitive string comparison; only differing values are written
							// and counted as changes.
							if (Dbsetting.Value != setting.Value)
							{
								_logger.LogDebug("Updating setting {SettingName} for plugin {PluginName} with new value {NewValue} from old value {OldValue}",
									setting.Name,
									setting.Plugin,
									setting.Value,
									Dbsetting.Value);
								Dbsetting.Value = setting.Value;
								settingsChanged = true;
							}
						}
					}
					if (settingsChanged)
					{
						await context.SaveChangesAsync(stoppingToken);
						_logger.LogDebug("Successfully synchronized settings with Obvilix Management Server.");
					}
					else
					{
						_logger.LogDebug("No changes detected in settings.");
					}

					successfullySynced = true;
				}
				catch (Exception ex)
				{
					_logger.LogDebug(ex, "Unable to synchronize settings, retrying in 5 minutes: ");
					try
					{
						// Cancellation during the wait is caught so the service ends quietly; the
						// loop condition then sees the token and exits.
						await Task.Delay(TimeSpan.FromMinutes(5), stoppingToken);
					}
					catch (TaskCanceledException)
					{
						_logger.LogDebug("Cancellation requested, stopping service.");
					}
				}
			}
		}
	}
}
