using Microsoft.Extensions.Logging;

using MelvoTro.root.sms.site;

using System;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;

namespace Obvilix.Core.ConsoleExtension.Services
{
    internal class DeviceUtilities : IDeviceUtilities
    {
        private readonly ILogger<DeviceUtilities> _logger;

        public DeviceUtilities(ILogger<DeviceUtilities> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Always tries for the qualified name; unlike GetComputerName, there is no flag to skip
        /// it.
        /// </summary>
        public string GetComputerFqdn(ManagementBaseObject managementBaseObject)
        {
            using (var scope = _logger.BeginScope("GetComputerFqdn"))
            {
                var computerName = managementBaseObject["Name"] as string;

                string[]? resourceNames = null;

                // A failed read of ResourceNames is swallowed, so the method returns the plain
                // name instead of throwing.
                try
                {
                    resourceNames = managementBaseObject["ResourceNames"] as string[];
                }
                catch
                {
                    // ignored
                }


                if (resourceNames == null)
                    return computerName;

                foreach (var resourceName in resourceNames)
                {
                    if (string.IsNullOrEmpty(resourceName))
                        continue;

                    // Matching is a case-insensitive substring test: Name "PC01" with
                    // ResourceNames ["", "pc01.corp.example"] skips the empty entry and returns
                    // "pc01.corp.example".
                    if (resourceName.IndexOf(computerName, StringComparison.OrdinalIgnoreCase) >= 0)
                        return resourceName;
                }

                return computerName;
            }
        }

        /// <summary>
        /// Same rule as the overload above, read from the typed properties of SMS_R_System.
        /// </summary>
        public string GetComputerFqdn(SMS_R_System smsRSystem)
        {
            using (var scope = _logger.BeginScope("GetComputerFqdn"))
            {
                var computerName = smsRSystem.Name;

                string[]? resourceNames = null;

                try
                {
                    resourceNames = smsRSystem.ResourceNames;
                }
                catch
                {
                    // ignored
                }


                if (resourceNames == null)
                    return computerName;

                foreach (var resourceName in resourceNames)
                {
                    if (string.IsNullOrEmpty(resourceName))
                        continue;

                    if (resourceName.IndexOf(computerName, StringComparison.OrdinalIgnoreCase) >= 0)
                        return resourceName;
                }

                return computerName;
            }
        }


        public string GetComputerName(IDictionary<string, object?> obj, bool useFqdn)
        {
            string computerName;
            // The "Name" key wins, and "ComputerName" is read only when "Name" is absent; if
            // neither key exists, the indexer throws KeyNotFoundException to the caller.
            if (obj.ContainsKey("Name"))
            {
                computerName = obj["Name"] as string;
            }
            else
            {
                computerName = obj["ComputerName"] as string;
            }

            if (!useFqdn)
                return computerName;

            if (!obj.ContainsKey("ResourceNames"))
                return computerName;

            // A ResourceNames value that is not a string array is treated as empty, so the plain
            // name is returned.
            foreach (var resourceName in obj["ResourceNames"] as string[] ?? Array.Empty<string>())
            {
                if (string.IsNullOrEmpty(resourceName))
                    continue;

                if (resourceName.IndexOf(computerName, StringComparison.OrdinalIgnoreCase) >= 0)
                    return resourceName;
            }

            return computerName;
        }

        public string GetComputerName(ManagementBaseObject obj, bool useFqdn)
        {
            var computerName = obj["Name"] as string;

            if (!useFqdn)
                return computerName;

            string[]? resourceNames = null;

            // Here a failed read is logged as a warning and ends the lookup with the plain name.
            try
            {
                resourceNames = obj["ResourceNames"] as string[];

            }
            catch (Exception e)
            {
                _logger.LogWarning($"GetComputerName() - Use FQDN is true, but no FQDNs found, returning {computerName}");
                return computerName;
            }

            if (resourceNames == null)
                return computerName;

            foreach (var resourceName in resourceNames)
            {
                if (string.IsNullOrEmpty(resourceName))
                    continue;

                if (resourceName.IndexOf(computerName, StringComparison.OrdinalIgnoreCase) >= 0)
                    return resourceName;
            }

            // Reached when no entry contains the name, including when the array is empty.
            _logger.LogWarning($"GetComputerName() - Use FQDN is true, but no FQDNs found, returning {computerName}");

            return computerName;
        }

        /// <summary>
        /// Tries the IPAddresses array first, then the single "IP Address" property, and returns an
        /// empty string only if both reads throw.
        /// </summary>
        public string GetComputerIp(ManagementBaseObject obj)
        {
            try
            {
                foreach (var ip in obj["IPAddresses"] as string[])
                {
                    if (ip == "127.0.0.1")
                        continue;

                    return ip;
                }
            }
            catch (Exception e)
            {
                _logger.LogWarning("GetComputerIp() - Use IP is true, but no IP Addresses found");
            }

            try
            {
                _logger.LogDebug($"Checking {obj["IP Address"]?.ToString()}");

                // Returns whatever this property holds, which is null when the value is not a
                // string.
                return obj["IP Address"] as string;

            }
            catch (Exception e)
            {
                _logger.LogWarning("GetComputerIp() - Use IP is true, but no IP Address found");
            }

            return "";
        }

        public string GetComputerIp(SMS_R_System smsRSystem)
        {
            using (var scope = _logger.BeginScope("GetComputerIp"))
            {
                try
                {
                    foreach (var ip in smsRSystem.IPAddresses)
                    {
                        if (ip == "127.0.0.1")
                            continue;

                        return ip;
                    }
                }
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "Failed to get IP address for device {deviceName}", smsRSystem.Name);
                }

                return "";
            }
        }

        public string GetComputerIp(IDictionary<string, object?> obj)
        {
            try
            {
                // Without this key the array step is skipped silently; the "IP Address" read below
                // then throws KeyNotFoundException if that key is also absent, which is caught and
                // yields an empty string.
                if (obj.ContainsKey("IPAddresses"))
                {
                    foreach (var ip in obj["IPAddresses"] as string[])
                    {
                        _logger.LogDebug($"IP: {ip}");

                        if (ip == "127.0.0.1")
                            continue;

                        return ip;
                    }
                }

            }
            catch (Exception e)
            {
                _logger.LogWarning("GetComputerIp() - Use IP is true, but no IP Addresses found");
            }

            try
            {
                _logger.LogDebug($"Checking {obj["IP Address"]?.ToString()}");

                return obj["IP Address"] as string;

            }
            catch (Exception e)
            {
                _logger.LogWarning("GetComputerIp() - Use IP is true, but no IP Address found");
            }

            return "";
        }

        public bool ComputerRespondsToPing(string computerName)
        {
            // The using declaration disposes the Ping on every return path.
            using var ping = new Ping();
            PingReply reply = null;
            try
            {
                // Any exception from Send, such as an unresolvable name, is reported as
                // unreachable rather than rethrown.
                reply = ping.Send(computerName);
            }
            catch
            {
                return false;
            }

            // Check reply.Status
            if (reply.Status == IPStatus.Success)
                return true;

            // Timeouts and every other non-success status count as no response.
            return false;
        }
    }
}
