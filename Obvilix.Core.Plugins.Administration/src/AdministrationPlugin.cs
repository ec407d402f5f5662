/*
 * Provides administration operations: changing a stored setting through a per-call database
 * context, reading every setting through the injected setting provider sorted for display, and
 * listing or creating Active Directory, MBAM, MEMCM and SMTP service connections by forwarding to
 * the connection provider. Setting writes go straight to the database context and do not pass
 * through the setting provider. Of the create methods, only Active Directory checks its input
 * before forwarding.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Administration.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Data;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using Obvilix.Core.Plugins.Base.Services.Settings;
using Obvilix.Core.Plugins.Base.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

#nullable disable

namespace Obvilix.Core.Plugins.Administration
{
    /// <summary>
    /// Obvilix Administration A Plugin
    /// </summary>
    public partial class AdministrationPlugin : IAdministrationPlugin
    {
        private readonly IReadOnlyPluginSettingProvider _settingProvider;
        private readonly IServiceConnectionProvider _serviceConnectionProvider;
        /// <summary>
        /// Used only to open a scope per settings change, so each change gets its own scoped
        /// context.
        /// </summary>
        private readonly IServiceProvider _serviceProvider;

        public AdministrationPlugin(IReadOnlyPluginSettingProvider settingProvider, IServiceConnectionProvider serviceConnectionProvider, IServiceProvider serviceProvider)
        {
            _settingProvider = settingProvider;
            _serviceConnectionProvider = serviceConnectionProvider;
            _serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Change the setting value
        /// </summary>
        public async Task ChangeSetting(string plugin, string settingName, SettingScope scope, string settingValue)
        {
            // The scoped AdministrationContext lives only as long as this call and is disposed
            // when the method exits.
            using var serviceScope = _serviceProvider.CreateAsyncScope();
            var context = serviceScope.ServiceProvider.GetService<AdministrationContext>();

            // Any scope other than Global is handled as plugin scope, which also matches on the
            // plugin name. For Global the plugin argument is ignored.
            if (scope == SettingScope.Global)
            {
                // SingleAsync throws when no row or more than one row matches, so an unknown or
                // duplicated setting name fails here and nothing is saved.
                var setting = await context.Settings.Where(s => s.Scope == SettingScope.Global && s.Name == settingName).SingleAsync();
                setting.Value = settingValue;

                // Only Value is changed, and the tracked entity is written by this save.
                await context.SaveChangesAsync();
            }
            else
            {
                var setting = await context.Settings.Where(s => s.Scope == SettingScope.Plugin && s.Plugin == plugin && s.Name == settingName).SingleAsync();
                setting.Value = settingValue;

                await context.SaveChangesAsync();
            }
        }

        /// <summary>
        /// Get All The Settings.
        /// </summary>
        public async Task<IEnumerable<Setting>> GetAllSettings()
        {
            // Orders by plugin and then by name, and ToList returns a snapshot. For example (B,x),
            // (A,z), (A,y) comes back as (A,y), (A,z), (B,x).
            return (await _settingProvider.GetAllSettings()).OrderBy(s => s.Plugin).ThenBy(s => s.Name).ToList();
        }

        /// <summary>
        /// List all active directory service connections
        /// </summary>
        public async Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections()
        {
            return await _serviceConnectionProvider.ListActiveDirectoryServiceConnections();
        }

        /// <summary>
        /// List MBAM service connections
        /// </summary>
        public async Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections()
        {
            return await _serviceConnectionProvider.ListMbamServiceConnections();
        }

        /// <summary>
        /// List MEMCM service connections
        /// </summary>
        public async Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections()
        {
            return await _serviceConnectionProvider.ListMemcmServiceConnections();
        }

        /// <summary>
        /// Create an Active Directory service connection
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        public async Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "")
        {
            // Accepts two or more characters that start and end with a letter or digit, with only
            // letters, digits, dots and hyphens between them. Any "--", "..", ".-" or "-." is
            // rejected, so "corp.local" passes while "a" and "corp..local" fail. A match running
            // past 100 ms throws RegexMatchTimeoutException.
            Regex regex = new("^(?!\\-)(?!.*\\-\\-)(?!.*\\.\\.)(?!.*\\.\\-)(?!.*\\-\\.)[A-Za-z0-9][A-Za-z0-9\\-\\.]*[A-Za-z0-9]$", RegexOptions.None, TimeSpan.FromMilliseconds(100));
            // The null or whitespace check runs first, so a null domain gets this
            // ArgumentException and never reaches IsMatch.
            if (string.IsNullOrWhiteSpace(domain) || !regex.IsMatch(domain))
            {
                throw new ArgumentException("The domain name must start and end with a letter or number, and can only contain letters, numbers, dots, and hyphens.");
            }
            await _serviceConnectionProvider.CreateActiveDirectoryServiceConnection(domain, confirmed, proxyCertificate);
        }

        /// <summary>
        /// Create an MBAM service connection
        /// </summary>
        public async Task CreateMbamServiceConnection(string MbamAdministrationUri, string MbamRecoveryAndHardwareDatabase, string MbamComplianceStatusDatabase, string sqlServer, bool confirmed, string proxyCertificate = "")
        {
            // Arguments are forwarded unchanged and in the same order, with no validation at this
            // level.
            await _serviceConnectionProvider.CreateMbamServiceConnection(MbamAdministrationUri, MbamRecoveryAndHardwareDatabase, MbamComplianceStatusDatabase, sqlServer, confirmed, proxyCertificate);
        }

        /// <summary>
        /// Create an MEMCM (SCCM) service connection
        /// </summary>
        public async Task CreateMemcmServiceConnection(string smsProvider, string siteCode, bool confirmed, string sqlServer = "", string SqlDatabase = "", string proxyCertificate = "")
        {
            // Optional SQL server, database and proxy certificate default to empty strings and are
            // forwarded as given.
            await _serviceConnectionProvider.CreateMemcmServiceConnection(smsProvider, siteCode, confirmed, sqlServer, SqlDatabase, proxyCertificate);
        }

        /// <summary>
        /// Lists the SMTP service connections
        /// </summary>
        public async Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections()
        {
            return await _serviceConnectionProvider.ListSmtpServiceConnections();
        }
    }
}
