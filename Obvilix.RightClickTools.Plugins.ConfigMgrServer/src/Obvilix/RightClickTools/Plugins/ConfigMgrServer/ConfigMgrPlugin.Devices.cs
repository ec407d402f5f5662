using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Extensions;
using SMS_R_System = Obvilix.Core.Plugins.ConfigMgrServer.Abstractions.SMS_R_System;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    public partial class ConfigMgrPlugin
    {
        #region Devices and users

        private static string ResourceIdList(IEnumerable<string> resourceIds)
        {
            return string.Join(",", resourceIds.Select(id => uint.Parse(id, CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// A WQL/DMTF datetime literal (UTC).
        /// </summary>
        private static string WqlDate(DateTime dateTime)
        {
            return dateTime.ToUniversalTime().ToString("yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture) + "+000";
        }

        private Task<IEnumerable<SMS_R_System>> Systems(string smsProvider, string siteCode, string wql)
        {
            return Task.Run(() => (IEnumerable<SMS_R_System>)Query<SMS_R_System>(smsProvider, siteCode, wql));
        }

        public Task<IEnumerable<SMS_R_System>> GetAllDevices(string smsProvider, string siteCode)
        {
            return Systems(smsProvider, siteCode, "select * from SMS_R_System");
        }

        public Task<IEnumerable<SMS_R_System>> GetUnknownDevices(string smsProvider, string siteCode)
        {
            return Systems(smsProvider, siteCode, "select * from SMS_R_UnknownSystem");
        }

        public Task<IEnumerable<SMS_R_System>> GetAllDevicesInOu(string smsProvider, string siteCode, string domain, string adPath = "")
        {
            var conditions = new List<string>();
            if (!string.IsNullOrEmpty(domain))
            {
                conditions.Add($"(FullDomainName = '{Wql(domain)}' or ResourceDomainORWorkgroup = '{Wql(domain)}')");
            }

            if (!string.IsNullOrEmpty(adPath))
            {
                conditions.Add($"SystemOUName = '{Wql(adPath)}'");
            }

            return Systems(smsProvider, siteCode, "select * from SMS_R_System" + (conditions.Count > 0 ? " where " + string.Join(" and ", conditions) : ""));
        }

        public Task<IEnumerable<SMS_R_System>> GetDevicesByMacAddress(string smsProvider, string siteCode, List<string> macAddresses)
        {
            var macs = macAddresses.Select(m => NormalizeMac(m));
            return Systems(smsProvider, siteCode, $"select * from SMS_R_System where MACAddresses in ({WqlList(macs)})");
        }

        public Task<IEnumerable<SMS_R_System>> GetDevicesBySmBiosGuid(string smsProvider, string siteCode, List<string> smBiosGuid)
        {
            return Systems(smsProvider, siteCode, $"select * from SMS_R_System where SMBIOSGUID in ({WqlList(smBiosGuid)})");
        }

        public Task<IEnumerable<SMS_R_System>> GetDevicesByCreationDate(string smsProvider, string siteCode, DateTime dateTime)
        {
            return Systems(smsProvider, siteCode, $"select * from SMS_R_System where CreationDate >= '{WqlDate(dateTime)}'");
        }

        public async Task<Dictionary<string, string>> GetSerialNumbersForResourceIds(string smsProvider, string siteCode, IEnumerable<string> resourceIds)
        {
            return await Task.Run(() =>
            {
                var result = new Dictionary<string, string>();
                foreach (var bios in GetSession(smsProvider, siteCode).QueryInstances($"select ResourceID, SerialNumber from SMS_G_System_PC_BIOS where ResourceID in ({ResourceIdList(resourceIds)})"))
                {
                    result[Convert.ToString(bios["ResourceID"]?.Value, CultureInfo.InvariantCulture)] = bios["SerialNumber"]?.Value as string;
                }

                return result;
            });
        }

        public async Task<Dictionary<string, (string SerialNumber, string HardwareHash)>> GetSerialNumbersAndHardwareHashes(string smsProvider, string siteCode, IEnumerable<string> resourceIds)
        {
            var serials = await GetSerialNumbersForResourceIds(smsProvider, siteCode, resourceIds);
            var hashes = new Dictionary<string, string>();
            foreach (var detail in GetSession(smsProvider, siteCode).QueryInstances($"select ResourceID, DeviceHardwareData from SMS_G_System_MDM_DEVDETAIL_EXT01 where ResourceID in ({ResourceIdList(resourceIds)})"))
            {
                hashes[Convert.ToString(detail["ResourceID"]?.Value, CultureInfo.InvariantCulture)] = detail["DeviceHardwareData"]?.Value as string;
            }

            return resourceIds.Distinct().ToDictionary(id => id, id => (serials.TryGetValue(id, out var serial) ? serial : null, hashes.TryGetValue(id, out var hash) ? hash : null));
        }

        public void DeleteComputer(string smsProvider, string SiteCode, string ResourceId)
        {
            var session = GetSession(smsProvider, SiteCode);
            session.DeleteInstance(Single(session, $"select * from SMS_R_System where ResourceID = {uint.Parse(ResourceId)}", $"Device {ResourceId}"));
        }

        public async Task<IEnumerable<SMS_R_System>> DeleteComputers(string smsProvider, string SiteCode, IEnumerable<string> ResourceIds, IGenericCallback<SMS_R_System> callback)
        {
            var session = GetSession(smsProvider, SiteCode);
            var items = ResourceIds.Select<string, Func<SMS_R_System>>(id => () =>
            {
                var instance = Single(session, $"select * from SMS_R_System where ResourceID = {uint.Parse(id)}", $"Device {id}");
                var system = instance.MapTo<SMS_R_System>();
                session.DeleteInstance(instance);
                return system;
            });
            await StreamResults(items.ToList(), callback);
            return new List<SMS_R_System>();
        }

        public void DeleteUser(string smsProvider, string SiteCode, string UserName)
        {
            var session = GetSession(smsProvider, SiteCode);
            session.DeleteInstance(Single(session, $"select * from SMS_R_User where UniqueUserName = '{Wql(UserName)}' or UserName = '{Wql(UserName)}'", $"User {UserName}"));
        }

        public void RunClientOperationOnComputers(string smsProvider, string SiteCode, IEnumerable<string> Computers, string OperationID)
        {
            var session = GetSession(smsProvider, SiteCode);
            var resourceIds = session.QueryInstances($"select ResourceID from SMS_R_System where Name in ({WqlList(Computers)})")
                .Select(i => Convert.ToUInt32(i["ResourceID"]?.Value)).ToArray();
            if (resourceIds.Length == 0)
            {
                throw new InvalidOperationException("None of the devices was found in ConfigMgr");
            }

            InvokeStatic(session, "SMS_ClientOperation", "InitiateClientOperation",
                ("Type", uint.Parse(OperationID)),
                ("TargetCollectionID", "SMS00001"),
                ("TargetResourceIDs", resourceIds),
                ("RandomizationWindow", 0u));
        }

        private async Task<IEnumerable<SystemConsoleUser>> ConsoleUsers(string smsProvider, string siteCode, string uniqueUserName)
        {
            return await Task.Run(() =>
            {
                var session = GetSession(smsProvider, siteCode);
                var primary = new HashSet<uint>(session.QueryInstances($"select MachineResourceID from SMS_UserMachineRelationship where UniqueUserName = '{Wql(uniqueUserName)}' and IsActive = 1 and Types = 1")
                    .Select(r => Convert.ToUInt32(r["MachineResourceID"]?.Value)));
                var result = new List<SystemConsoleUser>();
                foreach (var usage in session.QueryInstances($"select * from SMS_G_System_SYSTEM_CONSOLE_USER where SystemConsoleUser = '{Wql(uniqueUserName)}'"))
                {
                    var resourceId = Convert.ToUInt32(usage["ResourceID"]?.Value);
                    var system = session.QueryInstances($"select Name, IPAddresses from SMS_R_System where ResourceID = {resourceId}").FirstOrDefault();
                    result.Add(new SystemConsoleUser
                    {
                        UserName = uniqueUserName,
                        ComputerName = system?["Name"]?.Value as string,
                        IpAddress = (system?["IPAddresses"]?.Value as string[])?.FirstOrDefault(),
                        ResourceID = resourceId.ToString(CultureInfo.InvariantCulture),
                        PrimaryDevice = primary.Contains(resourceId),
                        DateLastUsed = usage["LastConsoleUse"]?.Value is DateTime last ? last : (usage["LastConsoleUse"]?.Value is string text ? CimInstanceMapper.ParseDate(text) : default),
                        NumberOfLogons = Convert.ToUInt32(usage["NumberOfConsoleLogons"]?.Value ?? 0u),
                        TotalTimeLoggedOn = Convert.ToUInt32(usage["TotalUserConsoleMinutes"]?.Value ?? 0u)
                    });
                }

                return (IEnumerable<SystemConsoleUser>)result;
            });
        }

        public Task<IEnumerable<SystemConsoleUser>> GetUserDevices(string smsProvider, string SiteCode, string ResourceId)
        {
            var user = Single(GetSession(smsProvider, SiteCode), $"select UniqueUserName from SMS_R_User where ResourceID = {uint.Parse(ResourceId)}", $"User {ResourceId}");
            return ConsoleUsers(smsProvider, SiteCode, user["UniqueUserName"]?.Value as string);
        }

        public Task<IEnumerable<SystemConsoleUser>> GetUserDevicesByUsername(string smsProvider, string SiteCode, string domain, string username)
        {
            return ConsoleUsers(smsProvider, SiteCode, string.IsNullOrEmpty(domain) ? username : $"{domain}\\{username}");
        }

        private async Task<IEnumerable<SMS_R_System>> StreamSystems(IEnumerable<IObvilixCimInstance> instances, IGenericCallback<SMS_R_System> callback)
        {
            await StreamResults(instances.Select<IObvilixCimInstance, Func<SMS_R_System>>(i => () => i.MapTo<SMS_R_System>()).ToList(), callback);
            return new List<SMS_R_System>();
        }

        private const string LapsClient = "Local Administrator Password Solution%";

        public Task<IEnumerable<SMS_R_System>> GetComputersWithX64LapsClient(string smsProvider, string siteCode, IGenericCallback<SMS_R_System> callback)
        {
            return StreamSystems(GetSession(smsProvider, siteCode).QueryInstances(
                $"select distinct SMS_R_System.* from SMS_R_System join SMS_G_System_ADD_REMOVE_PROGRAMS_64 on SMS_G_System_ADD_REMOVE_PROGRAMS_64.ResourceID = SMS_R_System.ResourceID where SMS_G_System_ADD_REMOVE_PROGRAMS_64.DisplayName like '{LapsClient}'"), callback);
        }

        public Task<IEnumerable<SMS_R_System>> GetComputersWithX86LapsClient(string smsProvider, string siteCode, IGenericCallback<SMS_R_System> callback)
        {
            return StreamSystems(GetSession(smsProvider, siteCode).QueryInstances(
                $"select distinct SMS_R_System.* from SMS_R_System join SMS_G_System_ADD_REMOVE_PROGRAMS on SMS_G_System_ADD_REMOVE_PROGRAMS.ResourceID = SMS_R_System.ResourceID where SMS_G_System_ADD_REMOVE_PROGRAMS.DisplayName like '{LapsClient}'"), callback);
        }

        public Task<IEnumerable<SMS_R_System>> GetComputersWithoutLapsClient(string smsProvider, string siteCode, IGenericCallback<SMS_R_System> callback)
        {
            return StreamSystems(GetSession(smsProvider, siteCode).QueryInstances(
                $"select * from SMS_R_System where ResourceID not in (select ResourceID from SMS_G_System_ADD_REMOVE_PROGRAMS_64 where DisplayName like '{LapsClient}') and ResourceID not in (select ResourceID from SMS_G_System_ADD_REMOVE_PROGRAMS where DisplayName like '{LapsClient}')"), callback);
        }

        public async Task<IEnumerable<SMS_EntraIdInfo>> GetEntraIdInfo(string smsProvider, string siteCode, IEnumerable<string> ResourceIds)
        {
            return await Task.Run(() => GetSession(smsProvider, siteCode)
                .QueryInstances($"select ResourceID, AADDeviceID, AADTenantID from SMS_R_System where ResourceID in ({ResourceIdList(ResourceIds)})")
                .Select(i => new SMS_EntraIdInfo
                {
                    ResourceId = Convert.ToInt32(i["ResourceID"]?.Value),
                    AADDeviceID = i["AADDeviceID"]?.Value is string device && Guid.TryParse(device, out var deviceId) ? deviceId : Guid.Empty,
                    AADTenantID = i["AADTenantID"]?.Value is string tenant && Guid.TryParse(tenant, out var tenantId) ? tenantId : Guid.Empty
                }).ToList());
        }

        public async Task<IEnumerable<DeviceEntraIdMap>> GetDevicesByMeId(IEnumerable<string> meIdGuids, string siteCode, string smsProvider)
        {
            return await Task.Run(() => GetSession(smsProvider, siteCode)
                .QueryInstances($"select ResourceID, Name, AADDeviceID from SMS_R_System where AADDeviceID in ({WqlList(meIdGuids)})")
                .Select(i => new DeviceEntraIdMap
                {
                    MeId = i["AADDeviceID"]?.Value as string,
                    ResourceID = i["ResourceID"]?.Value as uint?,
                    Name = i["Name"]?.Value as string
                }).ToList());
        }

        /// <summary>
        /// Co-management workloads by their flag in SMS_Client_ComanagementState.ComgmtWorkloads.
        /// </summary>
        private static readonly (uint Flag, string Name)[] ComanagementWorkloads =
        {
            (2, "Compliance policies"),
            (4, "Resource access policies"),
            (8, "Device configuration"),
            (16, "Windows Update policies"),
            (32, "Endpoint Protection"),
            (64, "Client apps"),
            (128, "Office Click-to-Run apps")
        };

        private static ComanagedWorkloads ToWorkloads(IObvilixCimInstance state)
        {
            var flags = Convert.ToUInt32(state["ComgmtWorkloads"]?.Value ?? 0u);
            return new ComanagedWorkloads
            {
                ResourceId = Convert.ToString(state["ResourceID"]?.Value, CultureInfo.InvariantCulture),
                ComgmtWorkloads = flags,
                Workloads = ComanagementWorkloads.Where(w => (flags & w.Flag) != 0).ToDictionary(w => w.Name, w => "Intune")
            };
        }

        public async Task<IEnumerable<ComanagedWorkloads>> GetComanagedWorkloads(string smsProvider, string siteCode, IEnumerable<string> ResourceIds)
        {
            return await Task.Run(() => GetSession(smsProvider, siteCode)
                .QueryInstances($"select * from SMS_Client_ComanagementState where ResourceID in ({ResourceIdList(ResourceIds)})")
                .Select(ToWorkloads).ToList());
        }

        public async Task<IEnumerable<ComanagedWorkloads>> GetComanagedDeviceWorkloadsByCollection(string smsProvider, string siteCode, string collectionId, int filteredWorkload = 1)
        {
            return await Task.Run(() => GetSession(smsProvider, siteCode)
                .QueryInstances($"select SMS_Client_ComanagementState.* from SMS_Client_ComanagementState join SMS_FullCollectionMembership on SMS_FullCollectionMembership.ResourceID = SMS_Client_ComanagementState.ResourceID where SMS_FullCollectionMembership.CollectionID = '{Wql(collectionId)}'")
                .Where(s => (Convert.ToUInt32(s["ComgmtWorkloads"]?.Value ?? 0u) & (uint)filteredWorkload) != 0)
                .Select(ToWorkloads).ToList());
        }

        #endregion

        #region Wake on LAN

        private async Task<string> PluginSetting(string name)
        {
            return _settingProvider == null ? null : await _settingProvider.GetSetting(PluginName, name);
        }

        /// <summary>
        /// A MAC address as SMS_R_System stores it (upper case, colon separated).
        /// </summary>
        private static string NormalizeMac(string mac)
        {
            var hex = new string(mac.Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
            if (hex.Length != 12)
            {
                throw new FormatException($"'{mac}' is no MAC address");
            }

            return string.Join(":", Enumerable.Range(0, 6).Select(i => hex.Substring(i * 2, 2)));
        }

        /// <summary>
        /// The magic packet: six 0xFF bytes, then the MAC address sixteen times.
        /// </summary>
        public static byte[] BuildMagicPacket(string mac)
        {
            var bytes = NormalizeMac(mac).Split(':').Select(b => byte.Parse(b, NumberStyles.HexNumber)).ToArray();
            var packet = new byte[6 + 16 * 6];
            for (var i = 0; i < 6; i++)
            {
                packet[i] = 0xFF;
            }

            for (var i = 0; i < 16; i++)
            {
                Buffer.BlockCopy(bytes, 0, packet, 6 + i * 6, 6);
            }

            return packet;
        }

        /// <summary>
        /// The directed broadcast address of a subnet: the address with all host bits set.
        /// </summary>
        public static IPAddress BroadcastAddress(IPAddress address, IPAddress mask)
        {
            var a = address.GetAddressBytes();
            var m = mask.GetAddressBytes();
            return new IPAddress(a.Select((b, i) => (byte)(b | ~m[i])).ToArray());
        }

        public async Task<IEnumerable<WakeOnLanResult>> WakeOnLan(string smsProvider, string SiteCode, string ResourceId, int? WakeOnLanPort = null, int? NumberOfPackets = null, bool? Unicast = null, string SubnetMask = null, string IPAddress = null)
        {
            var port = WakeOnLanPort ?? (int.TryParse(await PluginSetting("WakeOnLanPort"), out var p) ? p : 9);
            var packets = NumberOfPackets ?? (int.TryParse(await PluginSetting("NumberOfPackets"), out var n) ? n : 1);
            var unicast = Unicast ?? (bool.TryParse(await PluginSetting("Unicast"), out var u) && u);
            var mask = System.Net.IPAddress.Parse(string.IsNullOrEmpty(SubnetMask) ? "255.255.255.0" : SubnetMask);

            var session = GetSession(smsProvider, SiteCode);
            var system = Single(session, $"select Name, MACAddresses, IPAddresses from SMS_R_System where ResourceID = {uint.Parse(ResourceId)}", $"Device {ResourceId}");
            var name = system["Name"]?.Value as string;
            var macs = (system["MACAddresses"]?.Value as string[]) ?? new string[0];
            var addresses = string.IsNullOrEmpty(IPAddress)
                ? ((system["IPAddresses"]?.Value as string[]) ?? new string[0]).Select(System.Net.IPAddress.Parse).Where(a => a.AddressFamily == AddressFamily.InterNetwork).ToList()
                : new List<IPAddress> { System.Net.IPAddress.Parse(IPAddress) };
            if (macs.Length == 0 || addresses.Count == 0)
            {
                throw new InvalidOperationException($"ConfigMgr holds no MAC address or IPv4 address for {name ?? ResourceId}");
            }

            var results = new List<WakeOnLanResult>();
            using (var client = new UdpClient(AddressFamily.InterNetwork) { EnableBroadcast = true })
            {
                foreach (var mac in macs)
                {
                    var packet = BuildMagicPacket(mac);
                    foreach (var address in addresses)
                    {
                        var target = unicast ? address : BroadcastAddress(address, mask);
                        for (var i = 0; i < packets; i++)
                        {
                            await client.SendAsync(packet, packet.Length, new IPEndPoint(target, port));
                        }

                        _logger.LogInformation("WakeOnLan(): {packets} packet(s) for {mac} to {target}:{port}", packets, mac, target, port);
                        results.Add(new WakeOnLanResult
                        {
                            ComputerName = name,
                            MAC = mac,
                            IP = target.ToString(),
                            Subnet = mask.ToString(),
                            Port = port
                        });
                    }
                }
            }

            return results;
        }

        public void WakeOnLanFastChannel(string smsProvider, string SiteCode, IEnumerable<string> ResourceIds)
        {
            var session = GetSession(smsProvider, SiteCode);
            InvokeStatic(session, "SMS_SleepServer", "MachinesToWakeup",
                ("MachineIDs", ResourceIds.Select(id => uint.Parse(id, CultureInfo.InvariantCulture)).ToArray()));
        }

        #endregion

        #region BitLocker recovery keys (AdminService)

        public async Task<IEnumerable<BitLockerRecoveryKey>> GetBitLockerRecoveryKeys(string computerName, string resourceId, string siteCode, string smsProvider, string adminService)
        {
            var service = string.IsNullOrEmpty(adminService) ? smsProvider : adminService;
            var ids = await _adminServiceApi.GetBitLockerRecoveryKeyIds(resourceId, service);
            var keys = new List<BitLockerRecoveryKey>();
            foreach (var id in ids?.value ?? new List<RecoveryKeyIdData>())
            {
                var key = new BitLockerRecoveryKey
                {
                    ComputerName = computerName,
                    ResourceID = resourceId,
                    RecoveryKeyId = id.RecoveryKeyId,
                    VolumeTypeId = id.VolumeTypeId
                };
                try
                {
                    key.RecoveryKey = (await _adminServiceApi.GetBitLockerRecoveryKeyFromKeyId(id, resourceId, service))?.RecoveryKey;
                }
                catch (Exception exception)
                {
                    _logger.LogError(exception, "GetBitLockerRecoveryKeys(): {computerName} {keyId}", computerName, id.RecoveryKeyId);
                    key.Error = exception.Message;
                }

                keys.Add(key);
            }

            return keys;
        }

        public async Task<IEnumerable<SystemWithBitLockerKey>> GetMachinesWithCmBlmKeys(string smsProvider, string siteCode, IGenericCallback<SystemWithBitLockerKey> callback)
        {
            var session = GetSession(smsProvider, siteCode);
            var withKeys = new HashSet<uint>(session.QueryInstances("select ResourceID from SMS_G_System_BITLOCKER_DETAILS where MbamPersistentVolumeId is not null")
                .Select(i => Convert.ToUInt32(i["ResourceID"]?.Value)));
            var systems = withKeys.Count == 0
                ? new List<IObvilixCimInstance>()
                : session.QueryInstances($"select Name, FullDomainName, ResourceID from SMS_R_System where ResourceID in ({string.Join(",", withKeys)})").ToList();
            await StreamResults(systems.Select<IObvilixCimInstance, Func<SystemWithBitLockerKey>>(s => () => new SystemWithBitLockerKey
            {
                ComputerName = s["Name"]?.Value as string,
                Domain = s["FullDomainName"]?.Value as string
            }).ToList(), callback);
            return new List<SystemWithBitLockerKey>();
        }

        #endregion
    }
}
