/*
 * Sends analytics events and exceptions as JSON posts through one process-wide client kept in the
 * static Current property. Both Configure overloads end in ConfigureInternal, which sets the
 * shared HttpClient and base URI and creates Current only once. The first overload gathers device
 * details itself from WMI and the registry. The constructor builds a single session with a new
 * GUID, and every TrackEvent and TrackException payload carries that session.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Win32;
using Newtonsoft.Json;
using Obvilix.Analytics.Primitives;
using Obvilix.Core.SystemInformation;

namespace Obvilix.Analytics
{
    public class AnalyticsClient : IAnalyticsClient
    {
        /// <summary>
        /// Parsed in the constructor and written in its default hyphenated form as the last segment
        /// of every post path.
        /// </summary>
        private Guid _appID;
        private readonly SessionDto _session;

        public static AnalyticsClient? Current { get; set; }
        private static HttpClient? client;
        private static Uri? AnalyticsUri;

        /// <summary>
        /// Private, so instances come only from ConfigureInternal, which sets client and
        /// AnalyticsUri before calling it. A malformed appID makes Guid.Parse throw and leaves
        /// Current null.
        /// </summary>
        private AnalyticsClient(string appID, DeviceInformation? device, string applicationVersion)
        {
            _appID = Guid.Parse(appID);
            _session = new SessionDto
            {
                SessionGuid = Guid.NewGuid(),
                Version = applicationVersion
            };

            // Device details are copied only when both the device and its identifier are present;
            // otherwise the session's Device is left unassigned.
            if (device?.DeviceIdentifier != null)
            {
                _session.Device = new DeviceDto
                {
                    DomainHash = device.DeviceIdentifier.DomainHash,
                    DotNetRelease = device.DotNetRelease,
                    DotNetVersion = device.DotNetVersion,
                    HardwareIdentifierHash = device.DeviceIdentifier.HardwareIdentifier,
                    MachineNameHash = device.DeviceIdentifier.MachineNameHash,
                    OperatingSystemCaption = device.OperatingSystemCaption,
                    OperatingSystemVersion = device.OperatingSystemVersion,
                    OperatingSystemArchitecture = device.OperatingSystemArchitecture,
                    UBR = device.UBR,
                    UserNameHash = device.DeviceIdentifier.UserNameHash
                };
            }
        }

        public static void Configure(string appID, string applicationVersion = "", string analyticsUri = "https://analytics.vendor.example")
        {
            var osCaption = string.Empty;
            var osVersion = string.Empty;
            var osArch = string.Empty;
            // Only NotImplementedException is caught, so any other connection or query failure
            // propagates out of Configure.
            try
            {
                var scope = new ManagementScope(@"root\cimv2");
                scope.Connect();

                var query = new ObjectQuery("select * from Win32_OperatingSystem");
                var searcher = new ManagementObjectSearcher(scope, query);
                foreach (ManagementBaseObject os in searcher.Get())
                {
                    osCaption = os["Caption"]?.ToString();
                    osVersion = os["Version"]?.ToString();
                    osArch = os["OSArchitecture"]?.ToString();
                }
            }
            catch (NotImplementedException)
            {
                // Mono's System.Management has no WMI: the operating system fields stay empty.
            }

            // Registry.GetValue yields the empty default for a missing value and null for a
            // missing key, so these fields may be empty or null.
            var device = new DeviceInformation
            {
                DeviceIdentifier = DeviceIdentifier.Generate(),
                OperatingSystemCaption = osCaption,
                OperatingSystemVersion = osVersion,
                OperatingSystemArchitecture = osArch,
                DotNetVersion = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Version", "")?.ToString(),
                DotNetRelease = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full", "Release", "")?.ToString(),
                UBR = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "UBR", "")?.ToString()
            };

            ConfigureInternal(appID, device, applicationVersion, analyticsUri);
        }

        public static void Configure(string appID, DeviceInformation? device = null, string applicationVersion = "", string analyticsUri = "https://analytics.vendor.example")
        {
            ConfigureInternal(appID, device, applicationVersion, analyticsUri);
        }

        private static void ConfigureInternal(string appID, DeviceInformation? device, string applicationVersion, string analyticsUri)
        {
            // An empty or whitespace URI, or any URI lacking "obvilix" in some letter case, is
            // replaced by the default.
            if (string.IsNullOrWhiteSpace(analyticsUri) || analyticsUri?.IndexOf("obvilix", StringComparison.OrdinalIgnoreCase) < 0)
            {
                analyticsUri = "https://analytics.vendor.example";
            }

            // Once Current exists, later calls change nothing, even with another URI or appID.
            if (Current == null)
            {
                AnalyticsUri = new Uri(analyticsUri);
                client = new HttpClient();
                Current = new AnalyticsClient(appID, device, applicationVersion);
            }
        }

        public async Task TrackEvent(string name, string? message, Dictionary<string, string>? properties = null)
        {
            var content = new StringContent(
              JsonConvert.SerializeObject(new EventDto { Created = DateTime.UtcNow, Message = message, Name = name, Properties = properties, Session = _session }),
              Encoding.UTF8, "application/json");

            // The path is appended to the URI's string form, which for a bare host ends in a
            // slash, giving host/event/create/{appID}; a URI with a path needs a trailing slash
            // for the two to join. The response status is not checked.
            await client.PostAsync(AnalyticsUri?.ToString() + "event/create/" + _appID.ToString(), content);
        }

        public async Task TrackException(Exception e, Dictionary<string, string>? properties = null)
        {
            var content = new StringContent(
               JsonConvert.SerializeObject(new ExceptionDto { Exception = e, Properties = properties, Created = DateTime.UtcNow, Session = _session }),
               Encoding.UTF8, "application/json");

            // Joins the URI the same way as TrackEvent, but posts to the createexception path.
            await client.PostAsync(AnalyticsUri?.ToString() + "event/createexception/" + _appID.ToString(), content);
        }
    }
}
