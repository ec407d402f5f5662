/*
 * Starts a plugin action from a launch URI. It reads the tool id, device names, AAD identifiers
 * and metadata from the query string, checks licensing, and takes the site server and site code
 * from the current user's registry or from stored site settings. AddSystemInfo then builds one
 * dictionary per device in three stages: the SMS provider is queried through CIM, names it did not
 * find are resolved through DNS, and whatever DNS also failed on gets a bare entry. Each stage
 * passes its unresolved devices to the next through an out parameter, so the stages must run in
 * that order. The deduplicated dictionaries and the site details go to the in-process plugin
 * executor.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;

using Obvilix.Analytics;
using Obvilix.Analytics.DependencyInjection;
using Obvilix.Core.ConsoleExtension.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Entry;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Services.Licensing;
using Obvilix.Core.ConsoleExtension.Services.Settings;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.ConfigMgrServer;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;

using Serilog;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web;

using Microsoft.Win32;

namespace Obvilix.Core.ConsoleExtension.CommandLine
{
    /// <summary>
    ///     Represents a set of options that can be provided via command line. These options are deserialized into a
    ///     <see cref="UrlOptions" /> object.
    /// </summary>
    public static class UrlParameterOptions
    {
        /// <summary>
        /// Separator for the comma-separated computerName and aadDeviceId query values.
        /// </summary>
        private static readonly char delimiter = ',';
        /// <summary>
        /// Ends in "where" with no trailing space, so QueryCmDevices appends each condition as "
        /// Property ='value' or" and trims the final "or" before running the query.
        /// </summary>
        private static readonly string wmiQueryBase = "Select ResourceId, Name, ResourceNames, IPAddresses, FullDomainName, AADDeviceID, AADTenantID from SMS_R_System where";
        /// <summary>
        /// Used both as the WMI property in the query and as the matching case in QueryCmDevices'
        /// switch; the two must stay equal.
        /// </summary>
        private static readonly string computerNameProperty = "Name";
        private static readonly string aadDeviceIdProperty = "AADDeviceID";
        /// <summary>
        /// Key read for the ServerName and SiteCode values; if either is absent or empty, both are
        /// taken from the stored site configuration instead.
        /// </summary>
        private static readonly string cmConsoleRegPath = @"HKEY_CURRENT_USER\Software\Microsoft\ConfigMgr10\AdminUI\MRU\1";

        public static async Task RunWithUrlParameters(Uri uri)
        {
            // The service provider has to be created first, because every service used below is
            // resolved from StaticEntryPoint.ServiceProvider.
            StaticEntryPoint.CreateServiceProvider(services =>
            {
                services.AddWithCoreOptions((a, options) =>
                {
                    // A temporary provider is built from the registrations made so far only to
                    // read the analytics URI from configuration, and it is disposed before more
                    // services are added.
                    using (var provider = a.BuildServiceProvider())
                    {
                        var configuration = provider.GetService<IConfiguration>();
                        var analyticsUri = configuration?.GetValue<string>("Analytics:Uri");
                        // The global analytics client is configured at most once per process;
                        // later calls keep the existing instance and its original settings.
                        if (AnalyticsClient.Current == null)
                        {
                            AnalyticsClient.Configure(
                                                      "00000000-0000-0000-0000-000000000000",
                                                      options.Version.ToString(),
                                                      analyticsUri);
                        }
                    }

                    // Registers whatever instance AnalyticsClient.Current holds at this point as a
                    // singleton.
                    a.AddSingleton(AnalyticsClient.Current);
                    a.ConfigureAnalytics(
                                         Guid.Parse("00000000-0000-0000-0000-000000000000"),
                                         options.Version.ToString(),
                                         "https://analytics.vendor.example");
                });
            });

            var serviceProvider = StaticEntryPoint.ServiceProvider;

            // A missing query key yields null; a null computerName or aadDeviceId simply means no
            // devices of that kind are looked up.
            var queryParams = HttpUtility.ParseQueryString(uri.Query);
            // Guid.Parse throws on an absent or malformed toolId, and this happens before the
            // error-handling executor is entered.
            var toolGuid = Guid.Parse(queryParams.Get("toolId"));
            var computerName = queryParams.Get("computerName");
            var aadTenant = queryParams.Get("aadTenantId");
            var aadDevice = queryParams.Get("aadDeviceId");
            var metadata = queryParams.Get("metadata");

            var pluginExecutor = serviceProvider.GetRequiredService<InProcessPluginExecutor>();
            var toolLoader = serviceProvider.GetRequiredService<IPluginLoader>();
            var dnsUtility = serviceProvider.GetRequiredService<IDnsUtility>();
            var licenseProvider = serviceProvider.GetRequiredService<ILicenseProvider>();
            var messageService = serviceProvider.GetRequiredService<IMessageBoxService>();
            var sessionProvider = serviceProvider.GetRequiredService<IObvilixCimSessionProvider>();

            await serviceProvider
                  .GetRequiredService<IErrorHandlingExecutor>()
                  .ExecuteAsync(
                                async () =>
                                {
                                    // Actions whose metadata marks them as community actions skip
                                    // the license check; any other action without the
                                    // browser-extension license shows a dialog and returns without
                                    // starting the plugin.
                                    if (!CommunityActions.IsACommunityAction(metadata)
                                        && !await licenseProvider.IsLicensedForBrowserExtension())
                                    {
                                        messageService.ShowDialog(
                                                                  "This action requires an Intune Enterprise License. Click Configuration to add your Intune Enterprise license or contact Obvilix Software to upgrade your Right Click Tools licensing.",
                                                                  "Intune Enterprise License Required",
                                                                  false);

                                        return;
                                    }

                                    var plugin = toolLoader.Get(toolGuid);
                                    // The two values are read independently, but the fallback
                                    // below replaces both, so a server and a site code from
                                    // different sources are never combined.
                                    var smsServer = Registry.GetValue(cmConsoleRegPath, "ServerName", null) as string;
                                    var SiteCode = Registry.GetValue(cmConsoleRegPath, "SiteCode", null) as string;
                                    if (String.IsNullOrEmpty(smsServer) || String.IsNullOrEmpty(SiteCode))
                                    {
                                        var siteOptions = serviceProvider.GetRequiredService<IWritableOptions<ConfigMgrSiteConfiguration>>();
                                        smsServer = siteOptions.Value.SmsProvider;
                                        SiteCode = siteOptions.Value.SiteCode;
                                    }

                                    // Duplicates are removed by turning each dictionary into a
                                    // "Key=Value;..." string and keeping the first dictionary for
                                    // each string. For example, two entries that both read
                                    // ComputerName=WS1 with the same IP, domain and ids collapse
                                    // into one, while the same name with different IPs stays as
                                    // two.
                                    var parameters = AddSystemInfo(sessionProvider, dnsUtility, computerName, SiteCode, smsServer, aadTenant, aadDevice)
                                                     .GroupBy(p => String.Join(";", p.Select(kv => kv.Key + "=" + kv.Value)))
                                                     .Select(g => g.First())
                                                     .ToList();

                                    var inputParameters = new InputParameters
                                    {
                                                              PluginGuid = toolGuid,
                                                              ActionDisplayName = plugin.Plugin.DisplayName,
                                                              PluginMetadata = metadata,
                                                              Parameters = parameters,
                                                              SiteServer = smsServer,
                                                              SiteCode = SiteCode
                                                          };

                                    // The plugin receives the resolved site server and code, which
                                    // may come from the stored settings rather than the registry.
                                    await pluginExecutor.Start(toolGuid, inputParameters);
                                },
                                pluginExecutor);
        }

        /// <summary>
        /// Names are uppercased, split on commas and trimmed, so "ws1.corp.local, ws2" becomes
        /// ["WS1.CORP.LOCAL", "WS2"]; AAD ids are only split, neither trimmed nor uppercased.
        /// Results are appended in stage order: site provider entries, then DNS entries, then
        /// placeholders.
        /// </summary>
        internal static IList<IDictionary<string, object>> AddSystemInfo(
            IObvilixCimSessionProvider sessionProvider,
            IDnsUtility dnsUtility,
            string computerName,
            string siteCode = null,
            string smsProvider = null,
            string aadTenantId = null,
            string aadDeviceId = null)
        {
                    var TotalOutputList = new List<IDictionary<string, object>>();

                    var computerList = computerName?.ToUpper().Split(delimiter).Select(c => c.Trim()).ToList();
                    var aadDeviceIdList = aadDeviceId?.Split(delimiter).ToList();

                    var cmOutput = AddCmSystemInfo(
                                                   sessionProvider,
                                                   out var missingDevices,
                                                   computerList,
                                                   siteCode,
                                                   smsProvider,
                                                   aadTenantId,
                                                   aadDeviceIdList);

                    TotalOutputList.AddRange(cmOutput);

                    // The list of devices the site query missed is passed in as the DNS input, and
                    // the same variable is then replaced with the names DNS could not resolve.
                    var dnsOutput = AddDnsSystemInfo(
                                                     dnsUtility,
                                                     out missingDevices,
                                                     missingDevices,
                                                     aadTenantId);

                    TotalOutputList.AddRange(dnsOutput);

                    // Devices that fail both lookups still get a placeholder entry, so they reach
                    // the plugin anyway.
                    var otherOutput = AddMissingSystemInfo(
                                                           missingDevices,
                                                           aadTenantId);

                    TotalOutputList.AddRange(otherOutput);

                    return TotalOutputList;
        }

        /// <summary>
        /// Queries the site provider by AAD device id and by computer name and turns each returned
        /// SMS_R_System instance into a six-key dictionary; every entry it could not match is
        /// returned through missing for the DNS stage.
        /// </summary>
        internal static IList<IDictionary<string, object>> AddCmSystemInfo(
            IObvilixCimSessionProvider sessionProvider,
            out List<string> missing,
            List<string> computerList = null,
            string siteCode = null,
            string smsProvider = null,
            string aadTenant = null,
            List<string> aadDeviceIdList = null)
        {
            var Output = new List<IDictionary<string, object>>();
            missing = new List<string>();

            // Without a provider or site code nothing is queried, and every name and AAD id is
            // reported missing, so DNS later tries to resolve the AAD ids as host names too.
            if (String.IsNullOrWhiteSpace(smsProvider) || String.IsNullOrWhiteSpace(siteCode))
            {
                if (computerList != null && computerList.Count > 0)
                {
                    missing.AddRange(computerList);
                }

                if (aadDeviceIdList != null && aadDeviceIdList.Count > 0)
                {
                    missing.AddRange(aadDeviceIdList);
                }

                return Output;
            }

            // data collected from ConfigMgr
            var sms_r_systemsList = new List<IObvilixCimInstance>();
            // AAD ids are queried before names, and both result lists and both missing lists are
            // concatenated. A device given by both name and AAD id can therefore appear twice; the
            // caller's deduplication removes the copy only when all six values match.
            sms_r_systemsList.AddRange(QueryCmDevices(sessionProvider, smsProvider, siteCode, aadDeviceIdList, out var missingDevices, aadDeviceIdProperty));
            missing.AddRange(missingDevices);
            sms_r_systemsList.AddRange(QueryCmDevices(sessionProvider, smsProvider, siteCode, computerList, out var missingDevices2, computerNameProperty));
            missing.AddRange(missingDevices2);


            // combine CM data with elements sent by the action
            foreach (var instance in sms_r_systemsList)
            {
                var sms_r_System = instance.To_SMS_R_System(true);
                var domain = sms_r_System.FullDomainName;
                var computerNameSMS = sms_r_System.ComputerName;
                var resourceId = sms_r_System.ResourceID;
                var ipAddress = sms_r_System.IpAddress;
                string AADDeviceID;
                string AADTenantID;
                // If reading the AAD properties throws, the entry falls back to an empty device id
                // and the tenant id passed in rather than dropping the device.
                try
                {
                    AADDeviceID = instance["AADDeviceID"]?.Value as string;
                    AADTenantID = instance["AADTenantID"]?.Value as string;
                }
                catch
                {
                    AADDeviceID = String.Empty;
                    AADTenantID = aadTenant;
                }

                // Every stage builds dictionaries with these same six keys in this order, and the
                // caller's deduplication string is built in that key order.
                var systemInfo = new Dictionary<string, object>
                {
                    { "ComputerName", computerNameSMS },
                    { "IPAddress", ipAddress },
                    { "Domain", domain },
                    { "ResourceID", resourceId },
                    { "AADDeviceID", AADDeviceID },
                    { "AADTenantID", AADTenantID }
                };

                Output.Add(systemInfo);
            }

            return Output;
        }

        /// <summary>
        /// Sends batched SMS_R_System queries on one property and returns the matched instances.
        /// missing collects invalid entries, unmatched entries from each batch, and the whole list
        /// if the session cannot be opened. A null or empty list sends no query and returns
        /// nothing.
        /// </summary>
        internal static IEnumerable<IObvilixCimInstance> QueryCmDevices(
            IObvilixCimSessionProvider sessionProvider,
            string smsProvider, string siteCode,
            List<string> DeviceList,
            out List<string> missing,
            string property)
        {
            var output = new List<IObvilixCimInstance>();

            missing = new List<string>();

            IObvilixCimSession session;
            try
            {
                // The namespace is derived from the site code; site code "ABC" gives
                // root\sms\site_ABC.
                session = sessionProvider.GetSession(smsProvider, @"root\sms\site_" + siteCode);
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to connect to cm");

                if (DeviceList != null)
                {
                    missing.AddRange(DeviceList);
                }

                return output;
            }

            var wmiQuery = new StringBuilder();
            wmiQuery.Append(wmiQueryBase);

            if (DeviceList != null && DeviceList.Count > 0)
            {
                var deviceListStepped = new List<string>();
                foreach (var device in DeviceList)
                {
                    // Only the text before the first dot is queried, so "WS1.CORP.LOCAL" becomes
                    // Name ='WS1'. An entry whose first label is blank, such as "" or ".corp", is
                    // neither queried nor reported missing.
                    var deviceHostName = device.Split('.')[0];

                    if (!String.IsNullOrWhiteSpace(deviceHostName))
                    {
                        var validDeviceName = false;
                        switch (property)
                        {
                            case "Name":
                                // A name containing a double quote, equals sign, single quote or
                                // backslash is kept out of the query and reported missing by its
                                // host name rather than by the full entry.
                                validDeviceName = !deviceHostName.Contains('"') && !deviceHostName.Contains('=')
                                                  && !deviceHostName.Contains('\'') && !deviceHostName.Contains('\\');
                                if (!validDeviceName)
                                {
                                    missing.Add(deviceHostName);
                                    Log.Warning("Name is not a valid: {device} -> {deviceHostName}", device, deviceHostName);
                                }

                                break;
                            case "AADDeviceID":
                                // The whole entry must parse as a GUID; the query then uses the
                                // text before any dot, which for a GUID is the whole string.
                                validDeviceName = Guid.TryParse(device, out var _);
                                if (!validDeviceName)
                                {
                                    missing.Add(deviceHostName);
                                    Log.Warning("AADDeviceId is not a valid GUID: {deviceHostName}", deviceHostName);
                                }

                                break;
                            // Any other property stops at the first non-blank entry and reports
                            // the entire list missing, including entries already added to missing.
                            default:
                                Log.Error("Property is not valid: {property}", property);
                                missing.AddRange(DeviceList);
                                return output;
                        }

                        if (validDeviceName)
                        {
                            wmiQuery.Append($" {property} ='{deviceHostName}' or");
                            // deviceListStepped keeps the full entries of the current batch so
                            // that unmatched ones can be reported after the batch runs.
                            deviceListStepped.Add(device);
                        }

                        // If the WMI query gets too long it throws an error
                        if (wmiQuery.Length > 4000)
                        {
                            // The batch is flushed only after the text passes 4000 characters, so
                            // it can exceed that by one clause; cutting two characters removes the
                            // trailing "or".
                            var finalWmiQuery = wmiQuery.ToString().Substring(0, wmiQuery.Length - 2);
                            IEnumerable<IObvilixCimInstance> instances;
                            try
                            {
                                // A failed query counts as an empty result, so every entry in that
                                // batch is reported missing.
                                instances = session.QueryInstances(finalWmiQuery);
                            }
                            catch (Exception e)
                            {
                                Log.Error(e, "Failed to query devices in cm");
                                instances = new List<IObvilixCimInstance>();
                            }

                            // Returned values are uppercased and compared with the uppercased
                            // first label of each entry; an entry is missing when no instance from
                            // its own batch matched.
                            var devicesFound = instances.Select(d => (d[property].Value as string).ToUpper()).ToList();
                            output.AddRange(instances);

                            // Resetting to the base text starts the next batch, and the check
                            // below relies on that base text to tell whether anything is left to
                            // run.
                            wmiQuery.Clear();
                            wmiQuery.Append(wmiQueryBase);
                            missing.AddRange(deviceListStepped.Where(d => !devicesFound.Contains(d.Split('.')[0].ToUpper())));
                            deviceListStepped.Clear();
                        }
                    }
                }

                // Runs the last partial batch; if every remaining entry was invalid or blank, the
                // text still equals the base and no query is sent.
                if (wmiQuery.ToString() != wmiQueryBase)
                {
                    var finalWmiQuery = wmiQuery.ToString().Substring(0, wmiQuery.Length - 2);
                    IEnumerable<IObvilixCimInstance> instances;
                    try
                    {
                        instances = session.QueryInstances(finalWmiQuery);
                    }
                    catch (Exception e)
                    {
                        Log.Error(e, "Failed to query devices in cm");
                        instances = new List<IObvilixCimInstance>();
                    }

                    var devicesFound = instances.Select(d => (d[property].Value as string).ToUpper()).ToList();
                    output.AddRange(instances);
                    missing.AddRange(deviceListStepped.Where(d => !devicesFound.Contains(d.Split('.')[0].ToUpper())));
                    deviceListStepped.Clear();
                }

                // The warning lists every missing entry for this property, including invalid ones
                // and those from earlier batches.
                if (missing.Count > 0)
                {
                    Log.Warning("Device not found in ConfigMgr: {devicesMissing}", String.Join(", ", missing));
                }
            }

            return output;
        }

        /// <summary>
        /// Retrieves system information from DNS and stores it in a dictionary,
        /// filling in other data with null values.
        /// </summary>
        /// <param name="dnsUtility">An instance of IDnsUtility</param>
        /// <param name="computerList">A list of device names to retrieve information for</param>
        /// <param name="aadTenantId">The AAD Tenant ID</param>
        /// <returns>A list of dictionaries containing system information</returns>
        internal static IList<IDictionary<string, object>> AddDnsSystemInfo(
            IDnsUtility dnsUtility,
            out List<string> missing,
            List<string> computerList = null,
            string aadTenantId = null)
        {
            var Output = new List<IDictionary<string, object>>();

            missing = new List<string>();
            // The out list ends up as exactly the entries QueryDnsDevices could not resolve; this
            // is the list the fallback stage receives.
            var dnsResults = QueryDnsDevices(dnsUtility, computerList, out missing);

            if (dnsResults == null || dnsResults.Count() == 0)
            {
                return Output;
            }

            foreach (var result in dnsResults)
            {
                string ipAddress;
                string domain;
                string computerNameDNS;
                try
                {
                    // The first label goes under ComputerName and the rest under Domain:
                    // "ws1.corp.local" gives ComputerName "ws1" and Domain "corp.local", and a
                    // name without a dot gets an empty domain.
                    computerNameDNS = result.HostName;
                    domain = computerNameDNS.Split('.')[0];
                    computerNameDNS = computerNameDNS.Contains('.') ? computerNameDNS.Substring(computerNameDNS.IndexOf('.') + 1) : String.Empty;
                }
                catch
                {
                    // Reached when HostName is null and Split throws; the entry then keeps the
                    // null name with an empty domain.
                    domain = result.HostName;
                    computerNameDNS = String.Empty;
                }

                try
                {
                    // Only the first address is kept; an empty AddressList throws, and the IP is
                    // left empty.
                    ipAddress = result.AddressList[0].ToString();
                }
                catch
                {
                    ipAddress = String.Empty;
                }

                // DNS cannot supply a resource id or AAD device id, so those are null and empty,
                // and the tenant id is the one passed in.
                var systemInfo = new Dictionary<string, object>
                {
                    { "ComputerName", domain },
                    { "IPAddress", ipAddress },
                    { "Domain", computerNameDNS },
                    { "ResourceID", null },
                    { "AADDeviceID", String.Empty },
                    { "AADTenantID", aadTenantId }
                };

                Output.Add(systemInfo);
            }

            return Output;
        }

        /// <summary>
        /// Resolves each entry separately using its full text; a failure for one entry only moves
        /// that entry to missing, and the loop carries on.
        /// </summary>
        internal static IEnumerable<IPHostEntry> QueryDnsDevices(IDnsUtility dnsUtility, List<string> DeviceList, out List<string> missing)
        {
            var output = new List<IPHostEntry>();

            missing = new List<string>();

            if (DeviceList == null || DeviceList.Count == 0)
            {
                return output;
            }

            foreach (var device in DeviceList)
            {
                try
                {
                    output.Add(dnsUtility.GetDnsResults(device));
                }
                catch
                {
                    missing.Add(device);
                    Log.Verbose("Device not found in DNS: {device}", device);
                }
            }

            return output;
        }

        /// <summary>
        ///     Adds missing system information to a list of dictionaries.
        /// </summary>
        /// <param name="computerList">List of computer names.</param>
        /// <param name="aadTenantId">The AAD tenant ID.</param>
        /// <returns>A list of dictionaries containing system information.</returns>
        internal static IEnumerable<IDictionary<string, object>> AddMissingSystemInfo(
            List<string> computerList = null,
            string aadTenantId = null)
        {
            var Output = new List<IDictionary<string, object>>();

            // A null list gives no entries; an empty list gives an empty result from the loop.
            if (computerList == null)
            {
                return Output;
            }

            foreach (var computerName in computerList)
            {
                // Split like the DNS stage: "WS2.CORP" gives ComputerName "WS2" and Domain "CORP",
                // while "WS2" gives an empty domain.
                var domain = computerName.Split('.')[0];
                var computerNameMissing = computerName.Contains('.') ? computerName.Substring(computerName.IndexOf('.') + 1) : String.Empty;
                var ipAddress = String.Empty;

                if (computerNameMissing.Length == 0)
                {
                    computerNameMissing = String.Empty;
                }

                // Placeholder entries always have an empty IP and AAD device id and a null
                // resource id, so the plugin gets only the name, domain and tenant.
                var systemInfo = new Dictionary<string, object>
                {
                    { "ComputerName", domain },
                    { "IPAddress", ipAddress },
                    { "Domain", computerNameMissing },
                    { "ResourceID", null },
                    { "AADDeviceID", String.Empty },
                    { "AADTenantID", aadTenantId }
                };

                Output.Add(systemInfo);
            }

            return Output;
        }
    }
}
