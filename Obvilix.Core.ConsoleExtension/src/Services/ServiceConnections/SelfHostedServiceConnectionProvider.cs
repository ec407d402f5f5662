/*
 * Stores and reads service connection settings for Active Directory, MBAM and MEMCM in the
 * AdministrationContext database, implementing IServiceConnectionProvider for a self-hosted setup.
 * Each public data method first waits on one static semaphore. It then opens a new DI scope to
 * resolve its own AdministrationContext, runs its query or save, and releases the semaphore in a
 * finally block, so these calls run one at a time across every instance of the class. Create
 * methods keep a single row per connection kind: they insert it when the table is empty and
 * otherwise overwrite the first row. List methods load rows untracked and map them through the
 * private ToDto overloads, while the Azure, Copilot gateway and SMTP members throw
 * NotImplementedException.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Plugins.Base.Data;
using Obvilix.Core.Plugins.Base.Dto;
using Obvilix.Core.Plugins.Base.Models;
using Obvilix.Core.Plugins.Base.Services.ServiceConnections;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Obvilix.Core.ConsoleExtension.Services.ServiceConnections
{
    internal class SelfHostedServiceConnectionProvider : IServiceConnectionProvider
    {
        /// <summary>
        /// Root provider from which each call builds a short-lived scope, so every
        /// AdministrationContext lives for one method call only.
        /// </summary>
        private readonly IServiceProvider _serviceProvider;

        public SelfHostedServiceConnectionProvider(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }
        /// <summary>
        /// Static with a count of 1, so it serializes database work across all instances of this
        /// provider in the process, not just within one object.
        /// </summary>
        private static SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        public async Task CreateActiveDirectoryServiceConnection(string domain, bool confirmed, string proxyCertificate = "")
        {
            // The lock is taken before the scope is created and released in the finally below, so
            // the whole read-modify-save runs with no other method of this class interleaving.
            await _semaphore.WaitAsync();

            using (var scope = _serviceProvider.CreateAsyncScope())
            {
                var context = scope.ServiceProvider.GetService<AdministrationContext>();

                try
                {
                    // No filter: whichever row the query returns first is the one that gets
                    // updated, so the table is treated as holding a single Active Directory
                    // connection.
                    var adConnection = await context.AdServiceConnections.FirstOrDefaultAsync();

                    // Empty table case: a new row is added with only Domain set, and the method
                    // returns before the update path below.
                    if (adConnection == null)
                    {
                        adConnection = new AdServiceConnectionInfo()
                        {
                            Domain = domain
                        };
                        context.AdServiceConnections.Add(adConnection);
                        await context.SaveChangesAsync();
                        return;
                    }

                    // The loaded entity is tracked by this context, so changing the property and
                    // saving is enough to write an UPDATE.
                    adConnection.Domain = domain;
                    await context.SaveChangesAsync();
                    return;
                }
                finally
                {
                    _semaphore.Release();
                }
            }
        }

        public async Task CreateMbamServiceConnection(string MbamAdministrationUri, string MbamRecoveryAndHardwareDatabase, string MbamComplianceStatusDatabase, string sqlServer, bool confirmed, string proxyCertificate = "")
        {

            await _semaphore.WaitAsync();

            using (var scope = _serviceProvider.CreateAsyncScope())
            {
                var context = scope.ServiceProvider.GetService<AdministrationContext>();

                try
                {
                    // As with Active Directory, the first MBAM row is taken unconditionally and
                    // either created or overwritten in full.
                    var mbConnection = await context.MbamServiceConnections.FirstOrDefaultAsync();

                    if (mbConnection == null)
                    {
                        mbConnection = new MbamServiceConnectionInfo()
                        {
                            AdministrationServiceUri = MbamAdministrationUri,
                            RecoveryAndHardwareDatabase = MbamRecoveryAndHardwareDatabase,
                            ComplianceStatusDatabase = MbamComplianceStatusDatabase,
                            SqlServer = sqlServer
                        };
                        context.MbamServiceConnections.Add(mbConnection);
                        await context.SaveChangesAsync();
                        return;
                    }
                    // All four fields are overwritten, including with empty or null values, so a
                    // caller must pass every value it wants to keep.
                    mbConnection.AdministrationServiceUri = MbamAdministrationUri;
                    mbConnection.RecoveryAndHardwareDatabase = MbamRecoveryAndHardwareDatabase;
                    mbConnection.ComplianceStatusDatabase = MbamComplianceStatusDatabase;
                    mbConnection.SqlServer = sqlServer;
                    await context.SaveChangesAsync();
                    return;
                }
                finally
                {
                    _semaphore.Release();
                }
            }
        }

        public async Task CreateMemcmServiceConnection(string smsProvider, string siteCode, bool confirmed, string sqlServer = "", string SqlDatabase = "", string proxyCertificate = "")
        {
            await _semaphore.WaitAsync();

            using (var scope = _serviceProvider.CreateAsyncScope())
            {
                var context = scope.ServiceProvider.GetService<AdministrationContext>();

                try
                {
                    // Single-row upsert for MEMCM; sqlServer and SqlDatabase default to empty
                    // strings, so omitting them stores empty strings rather than leaving old
                    // values.
                    var memConnection = await context.MemcmServiceConnections.FirstOrDefaultAsync();

                    if (memConnection == null)
                    {
                        memConnection = new MemcmServiceConnectionInfo()
                        {
                            Database = SqlDatabase,
                            SiteCode = siteCode,
                            SmsProvider = smsProvider,
                            SqlServer = sqlServer
                        };
                        context.MemcmServiceConnections.Add(memConnection);
                        await context.SaveChangesAsync();
                        return;
                    }
                    memConnection.Database = SqlDatabase;
                    memConnection.SiteCode = siteCode;
                    memConnection.SmsProvider = smsProvider;
                    memConnection.SqlServer = sqlServer;
                    await context.SaveChangesAsync();
                    return;
                }
                finally
                {
                    _semaphore.Release();
                }
            }
        }

        public async Task<MemcmServiceConnectionDto> GetMemcmServiceConnection(string smsProvider, string siteCode)
        {
            // Normalization happens before the lock is taken, so a null siteCode throws here with
            // no semaphore held; e.g. " P01 " becomes "p01".
            siteCode = siteCode.Trim().ToLower();

            await _semaphore.WaitAsync();

            using (var scope = _serviceProvider.CreateAsyncScope())
            {
                var context = scope.ServiceProvider.GetService<AdministrationContext>();
                try
                {
                    // Both sides are lowercased, so the stored "P01" matches the normalized "p01";
                    // the comparison is translated into the database query.
                    var memcmServiceConnection = await context.MemcmServiceConnections.FirstOrDefaultAsync(s => s.SiteCode.ToLower() == siteCode);

                    // When no row matches, the null-conditional reads leave every field null, and
                    // the caller still gets a DTO rather than null.
                    var dto = new MemcmServiceConnectionDto()
                    {
                        Database = memcmServiceConnection?.Database,
                        SiteCode = memcmServiceConnection?.SiteCode,
                        SmsProvider = memcmServiceConnection?.SmsProvider,
                        SqlServer = memcmServiceConnection?.SqlServer
                    };

                    // Type is set even for the empty result; ID and ConnectionString are not
                    // filled here, unlike in the MEMCM ToDto overload.
                    dto.Type = ServiceConnectionType.MicrosoftEndpointConfigurationManager;

                    return dto;
                }
                finally
                {
                    _semaphore.Release();
                }
            }
        }

        public async Task<IEnumerable<ActiveDirectoryServiceConnectionDto>> ListActiveDirectoryServiceConnections()
        {
            await _semaphore.WaitAsync();

            using (var scope = _serviceProvider.CreateAsyncScope())
            {
                var context = scope.ServiceProvider.GetService<AdministrationContext>();
                try
                {
                    // ToListAsync loads all rows while the scope and lock are still held, and
                    // AsNoTracking skips change tracking because nothing is saved.
                    var result = await context.AdServiceConnections.AsNoTracking().ToListAsync();

                    // Select runs lazily over the in-memory list, so mapping happens when the
                    // caller enumerates, after the scope is disposed; this works because the
                    // entities are already loaded.
                    return result.Select(x => { return ToDto(x); });
                }
                finally
                {
                    _semaphore.Release();
                }
            }
        }

#pragma warning disable CS1998
        public async Task<IEnumerable<AzureActiveDirectoryServiceConnectionDto>> ListAzureActiveDirectoryServiceConnections()
        {
            // The method is async, so the exception is stored in the returned task and surfaces on
            // await rather than at the call.
            throw new NotImplementedException("Azure not supported for standalone mode.");
        }
#pragma warning restore CS1998

        public async Task<IEnumerable<MbamServiceConnectionDto>> ListMbamServiceConnections()
        {
            await _semaphore.WaitAsync();

            using (var scope = _serviceProvider.CreateAsyncScope())
            {
                var context = scope.ServiceProvider.GetService<AdministrationContext>();
                try
                {
                    var result = await context.MbamServiceConnections.AsNoTracking().ToListAsync();

                    // Same pattern as the Active Directory list: materialize inside the lock, then
                    // map lazily from memory.
                    return result.Select(x => { return ToDto(x); });
                }
                finally
                {
                    _semaphore.Release();
                }
            }
        }

        public async Task<IEnumerable<MemcmServiceConnectionDto>> ListMemcmServiceConnections()
        {
            await _semaphore.WaitAsync();

            using (var scope = _serviceProvider.CreateAsyncScope())
            {
                var context = scope.ServiceProvider.GetService<AdministrationContext>();
                try
                {
                    // Returns every MEMCM row, whereas the create method only ever writes the
                    // first one.
                    var result = await context.MemcmServiceConnections.AsNoTracking().ToListAsync();

                    return result.Select(x => { return ToDto(x); });
                }
                finally
                {
                    _semaphore.Release();
                }
            }
        }

        /// <summary>
        /// Maps an Active Directory entity; ConnectionString is simply the domain, so for
        /// "corp.example" both Domain and ConnectionString are "corp.example".
        /// </summary>
        private static ActiveDirectoryServiceConnectionDto ToDto(AdServiceConnectionInfo entity)
        {
            var o = new ActiveDirectoryServiceConnectionDto();

            o.ID = entity.ID;
            o.Type = ServiceConnectionType.MicrosoftActiveDirectory;
            o.Domain = entity.Domain;
            o.ConnectionString = entity.Domain;

            return o;
        }

        private static MemcmServiceConnectionDto ToDto(MemcmServiceConnectionInfo entity)
        {
            var o = new MemcmServiceConnectionDto();
            o.ID = entity.ID;
            o.Type = ServiceConnectionType.MicrosoftEndpointConfigurationManager;
            // Display string combines provider and site, e.g. SmsProvider "sms01" and SiteCode
            // "P01" give "sms01 (P01)".
            o.ConnectionString = $"{entity.SmsProvider} ({entity.SiteCode})";
            o.SiteCode = entity.SiteCode;
            o.SmsProvider = entity.SmsProvider;
            o.Database = entity.Database;
            o.SqlServer = entity.SqlServer;
            return o;
        }

        private static MbamServiceConnectionDto ToDto(MbamServiceConnectionInfo entity)
        {
            var o = new MbamServiceConnectionDto();

            o.ID = entity.ID;
            o.Type = ServiceConnectionType.MicrosoftBitlockerAdministrationAndMonitoring;
            // The MBAM display string is just the administration service URI; the database names
            // appear only in their own fields.
            o.ConnectionString = entity.AdministrationServiceUri;

            o.AdministrationServiceUri = entity.AdministrationServiceUri;
            o.RecoveryAndHardwareDatabase = entity.RecoveryAndHardwareDatabase;
            o.ComplianceStatusDatabase = entity.ComplianceStatusDatabase;
            o.SqlServer = entity.SqlServer;
            return o;
        }

        private static AzureActiveDirectoryServiceConnectionDto ToDto(AzureAdServiceConnection entity)
        {
            var o = new AzureActiveDirectoryServiceConnectionDto();

            o.ID = entity.ID;
            o.Type = ServiceConnectionType.MicrosoftAzureActiveDirectory;
            // E.g. Name "Main" and TenantId "t1" yield "Main (Tenant ID: t1)".
            o.ConnectionString = $"{entity.Name} (Tenant ID: {entity.TenantId})";

            o.ClientID = entity.ClientId;
            o.TenantID = entity.TenantId;
            o.Name = entity.Name;

            return o;
        }

        public Task CreateCopilotGatewayServiceConnection(int azureConnectionID, uint interval, bool confirmed)
        {
            // Unlike the async Azure list method, these non-async members throw synchronously at
            // the call itself, before any task is returned.
            throw new NotImplementedException();
        }

        public Task<IEnumerable<CopilotGatewayServiceConnectionDto>> ListCopilotGatewayServiceConnections()
        {
            throw new NotImplementedException();
        }

        public Task<IEnumerable<SmtpServiceConnectionDto>> ListSmtpServiceConnections()
        {
            throw new NotImplementedException();
        }

        public Task<SmtpServiceConnectionPwdResponse> GetSmtpServiceConnectionByServerName(string serverName)
        {
            throw new NotImplementedException();
        }
    }
}
