using Microsoft.EntityFrameworkCore;
using Obvilix.Analytics;
using Obvilix.Core.Plugins.Base.Data;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Administration.Services;
#nullable disable

/// <summary>
/// Provides settings that are used by a given server plugin.
/// </summary>
public class SettingProvider : IReadOnlyPluginSettingProvider, IAnalyticsSettings
{
	private readonly AdministrationContext _context;
	private readonly ISettingCache _settingCache;

	public SettingProvider(AdministrationContext context, ISettingCache settingCache)
	{
		_context = context;
		_settingCache = settingCache;
	}

	/// <summary>
	/// Gets all the settings.
	/// </summary>
	public async Task<IEnumerable<Setting>> GetAllSettings()
	{
		await PopulateSettingCache();

		return _settingCache.GetAllSettings();
	}

	public async Task<string> GetSetting(string plugin, string name)
	{
		// Await the population of the setting cache.
		await PopulateSettingCache();

		var cachedValue = _settingCache.GetSetting(plugin, name);
		if (cachedValue == null)
		{
			throw new Exception("Not found");
		}
		return cachedValue.Value;
	}

	public async Task<string> GetGlobalSetting(string name)
	{
		// Await the population of the setting cache.
		await PopulateSettingCache();

		var cachedValue = _settingCache.GetGlobalSetting(name);

		if (cachedValue == null)
		{
			// Not found in cache!?

			throw new Exception("Not found");
		}

		return cachedValue.Value;
	}
	
	public async Task<bool> IsAnalyticsEnabled()
	{
		await PopulateSettingCache();

		var s = _settingCache.GetGlobalSetting("ProvideAnalyticsDataToObvilix");
		if (s == null) return false;
		return s.Value.ToLower() == "true";
	}

	private async Task PopulateSettingCache()
	{
		// If the setting cache has already been populated, don't bother!
		if (_settingCache.IsPopulated())
		{
			return;
		}

		// Pre-populate the cache.
		var settings = await _context.Settings.AsNoTracking().Select(x => new Setting()
		{
			Name = x.Name,
			Plugin = x.Plugin,
			Scope = x.Scope,
			Type = x.Type,
			Value = x.Value
		}).ToListAsync();
		_settingCache.PopulateCache(settings);


	}
}
