/*
 * Converts IObvilixCimInstance property bags into the typed user and device records. Each property
 * is looked up by name, its Value is taken and then converted with as, so a value of an unexpected
 * runtime type becomes null instead of throwing. Most lookups use ?. and tolerate a null entry.
 * The Name and ResourceNames reads in both device mappers, and the IPAddresses read in
 * To_SMS_R_System, do not, so those entries must be present. The device mappers compute their
 * derived name values first and then build the record in one object initializer.
 */
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Obvilix.Core.Plugins.ConfigMgrServer
{
    public static class IObvilixCimInstanceExtensions
    {
        /// <summary>
        /// Builds an SMS_R_User by copying each same-named property. Nothing is derived, so a
        /// missing or mistyped property just leaves its field null.
        /// </summary>
        public static SMS_R_User To_SMS_R_User(this IObvilixCimInstance instance)
        {
            // The as casts to nullable types need the boxed value to be exactly that type, so a
            // boxed int 5 read as uint? gives null, not 5. ObjectGUID accepts either a byte?[] or
            // a plain byte[], and a plain byte[] is widened element by element.
            return new SMS_R_User
            {
                AgentName = instance["AgentName"]?.Value as string[],
                AgentSite = instance["AgentSite"]?.Value as string[],
                CreationDate = instance["CreationDate"]?.Value as DateTime?,
                DistinguishedName = instance["DistinguishedName"]?.Value as string,
                FullDomainName = instance["FullDomainName"]?.Value as string,
                FullUserName = instance["FullUserName"]?.Value as string,
                Mail = instance["Mail"]?.Value as string,
                Name = instance["Name"]?.Value as string,
                NetworkOperatingSystem = instance["NetworkOperatingSystem"]?.Value as string,
                ObjectGUID = instance["ObjectGUID"]?.Value as byte?[] ?? (instance["ObjectGUID"]?.Value as byte[])?.Select(b => (byte?)b).ToArray(),
                PrimaryGroupID = instance["PrimaryGroupID"]?.Value as uint?,
                ResourceID = instance["ResourceID"]?.Value as uint?,
                ResourceType = instance["ResourceType"]?.Value as uint?,
                SecurityGroupName = instance["SecurityGroupName"]?.Value as string[],
                SID = instance["SID"]?.Value as string,
                UniqueUserName = instance["UniqueUserName"]?.Value as string,
                UserAccountControl = instance["UserAccountControl"]?.Value as uint?,
                UserContainerName = instance["UserContainerName"]?.Value as string[],
                UserGroupName = instance["UserGroupName"]?.Value as string[],
                UserName = instance["UserName"]?.Value as string,
                UserOUName = instance["UserOUName"]?.Value as string[],
                UserPrincipalName = instance["UserPrincipalName"]?.Value as string,
                WindowsNTDomain = instance["WindowsNTDomain"]?.Value as string
            };
        }

        /// <summary>
        /// Builds a full SMS_R_System, computing ComputerName and IpAddress the same way
        /// PopulateCalculatedProperties does, but from the instance before the record exists.
        /// </summary>
        public static SMS_R_System To_SMS_R_System(this IObvilixCimInstance instance, bool fqdn)
        {

            // If this lookup returns null, the .Value access throws. With fqdn set and
            // ResourceNames present, a Name value that is not a string becomes null and StartsWith
            // then throws.
            var name = instance["Name"].Value as string;
            var resourceNames = instance["ResourceNames"].Value as string[];
            // The scan runs only when fqdn is requested; otherwise ComputerName is the plain Name.
            if (fqdn && resourceNames != null)
            {
                foreach (var rname in resourceNames)
                {
                    // Case-insensitive prefix match where the first match in array order replaces
                    // the name, so Name PC01 with [pc01.corp.local] gives pc01.corp.local.
                    if (rname.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                    {
                        name = rname;
                        break;
                    }
                }
            }
            // IpAddress defaults to an empty string so it is never null in the result.
            var ipaddress = "";
            // Also read without ?., so the IPAddresses entry must exist, although a null or empty
            // value is accepted.
            var ipaddresses = instance["IPAddresses"].Value as string[];
            if (ipaddresses?.Length > 0)
            {
                ipaddress = ipaddresses[0];
            }
            // Every other field is a direct copy. AgentTime accepts either a nullable or a plain
            // DateTime sequence and is turned into an array, and ObjectGUID is widened from byte[]
            // as in To_SMS_R_User.
            return new SMS_R_System()
            {
                Active = instance["Active"]?.Value as uint?,
                ADSiteName = instance["ADSiteName"]?.Value as string,
                AgentName = instance["AgentName"]?.Value as string[],
                AgentSite = instance["AgentSite"]?.Value as string[],
                AgentTime = (instance["AgentTime"]?.Value as IEnumerable<DateTime?> ?? (instance["AgentTime"]?.Value as IEnumerable<DateTime>)?.Select(d => (DateTime?)d))?.ToArray(),
                AlwaysInternet = instance["AlwaysInternet"]?.Value as uint?,
                AMTFullVersion = instance["AMTFullVersion"]?.Value as string,
                AMTStatus = instance["AMTStatus"]?.Value as uint?,
                Client = instance["Client"]?.Value as uint?,
                ClientEdition = instance["ClientEdition"]?.Value as uint?,
                ClientType = instance["ClientType"]?.Value as uint?,
                ClientVersion = instance["ClientVersion"]?.Value as string,
                ComputerName = name,
                CPUType = instance["CPUType"]?.Value as string,
                CreationDate = instance["CreationDate"]?.Value as DateTime?,
                Decommissioned = instance["Decommissioned"]?.Value as uint?,
                DeviceOwner = instance["DeviceOwner"]?.Value as uint?,
                DistinguishedName = instance["DistinguishedName"]?.Value as string,
                EASDeviceID = instance["EASDeviceID"]?.Value as string,
                FullDomainName = instance["FullDomainName"]?.Value as string,
                HardwareID = instance["HardwareID"]?.Value as string,
                InternetEnabled = instance["InternetEnabled"]?.Value as uint?,
                IpAddress = ipaddress,
                IPAddresses = instance["IPAddresses"]?.Value as string[],
                IPSubnets = instance["IPSubnets"]?.Value as string[],
                IPv6Addresses = instance["IPv6Addresses"]?.Value as string[],
                IPv6Prefixes = instance["IPv6Prefixes"]?.Value as string[],
                IsAOACCapable = instance["IsAOACCapable"]?.Value as bool?,
                IsAssignedToUser = instance["IsAssignedToUser"]?.Value as bool?,
                IsClientAMT30Compatible = instance["IsClientAMT30Compatible"]?.Value as uint?,
                IsMachineChangesPersisted = instance["IsMachineChangesPersisted"]?.Value as bool?,
                IsPortableOperatingSystem = instance["IsPortableOperatingSystem"]?.Value as bool?,
                IsVirtualMachine = instance["IsVirtualMachine"]?.Value as bool?,
                IsWriteFilterCapable = instance["IsWriteFilterCapable"]?.Value as bool?,
                LastLogonTimestamp = instance["LastLogonTimestamp"]?.Value as DateTime?,
                LastLogonUserDomain = instance["LastLogonUserDomain"]?.Value as string,
                LastLogonUserName = instance["LastLogonUserName"]?.Value as string,
                MACAddresses = instance["MACAddresses"]?.Value as string[],
                Name = instance["Name"]?.Value as string,
                NetbiosName = instance["NetbiosName"]?.Value as string,
                ObjectGUID = instance["ObjectGUID"]?.Value as byte?[] ?? (instance["ObjectGUID"]?.Value as byte[])?.Select(b => (byte?)b).ToArray(),
                Obsolete = instance["Obsolete"]?.Value as uint?,
                OperatingSystemNameandVersion = instance["OperatingSystemNameandVersion"]?.Value as string,
                PreviousSMSUUID = instance["PreviousSMSUUID"]?.Value as string,
                PrimaryGroupID = instance["PrimaryGroupID"]?.Value as uint?,
                PublisherDeviceID = instance["PublisherDeviceID"]?.Value as string,
                ResourceDomainORWorkgroup = instance["ResourceDomainORWorkgroup"]?.Value as string,
                ResourceID = instance["ResourceId"]?.Value as uint?,
                ResourceNames = instance["ResourceNames"]?.Value as string[],
                ResourceType = instance["ResourceType"]?.Value as uint?,
                SecurityGroupName = instance["SecurityGroupName"]?.Value as string[],
                SID = instance["SID"]?.Value as string,
                SMBIOSGUID = instance["SMBIOSGUID"]?.Value as string,
                SMSAssignedSites = instance["SMSAssignedSites"]?.Value as string[],
                SMSInstalledSites = instance["SMSInstalledSites"]?.Value as string[],
                SMSResidentSites = instance["SMSResidentSites"]?.Value as string[],
                SMSUniqueIdentifier = instance["SMSUniqueIdentifier"]?.Value as string,
                SMSUUIDChangeDate = instance["SMSUUIDChangeDate"]?.Value as DateTime?,
                SNMPCommunityName = instance["SNMPCommunityName"]?.Value as string,
                SuppressAutoProvision = instance["SuppressAutoProvision"]?.Value as uint?,
                SystemContainerName = instance["SystemContainerName"]?.Value as string[],
                SystemGroupName = instance["SystemGroupName"]?.Value as string[],
                SystemOUName = instance["SystemOUName"]?.Value as string[],
                SystemRoles = instance["SystemRoles"]?.Value as string[],
                Unknown = instance["Unknown"]?.Value as uint?,
                UserAccountControl = instance["UserAccountControl"]?.Value as uint?,
                VirtualMachineHostName = instance["VirtualMachineHostName"]?.Value as string,
                WipeStatus = instance["WipeStatus"]?.Value as uint?,
                WTGUniqueKey = instance["WTGUniqueKey"]?.Value as string

            };
        }

        /// <summary>
        /// Builds the reduced user record from three properties only; Email, DistinguishedName and
        /// the other fields stay null.
        /// </summary>
        public static SMS_R_UserCore To_SMS_R_UserCore(this IObvilixCimInstance instance)
        {
            return new SMS_R_UserCore
            {
                ResourceID = instance["ResourceID"]?.Value as uint?,
                SID = instance["SID"]?.Value as string,
                UserName = instance["UserName"]?.Value as string
            };
        }

        /// <summary>
        /// Builds the reduced device record. Unlike To_SMS_R_System, it scans ResourceNames
        /// whatever fqdn is, because FQDN always records the match, while fqdn only decides whether
        /// ComputerName takes it. For example, Name PC01 with [pc01.corp.local] and fqdn false
        /// gives ComputerName PC01 and FQDN pc01.corp.local.
        /// </summary>
        public static SMS_R_SystemCore To_SMS_R_SystemCore(this IObvilixCimInstance instance, bool fqdn)
        {
            // Name and ResourceNames are read without ?., so both entries must exist.
            var name = instance["Name"].Value as string;
            var resourceNames = instance["ResourceNames"].Value as string[];
            // Unlike the name reads, this lookup tolerates a missing entry and leaves MEMCM_ID
            // null.
            var memcmid = instance["SMSUniqueIdentifier"]?.Value as string;
            if(!string.IsNullOrEmpty(memcmid))
            {
                // Replace strips every occurrence of the marker, not only a leading one, so
                // GUID:1234 becomes 1234.
                memcmid = memcmid.Replace("GUID:", "");
            }
            // Stays empty when no ResourceNames entry matches, so FQDN is never null.
            var fqdnName = string.Empty;
            if (resourceNames != null)
            {
                foreach (var rname in resourceNames)
                {
                    if (rname.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                    {
                        // fqdn affects only the display name; fqdnName is captured in both
                        // branches.
                        if (fqdn)
                        {
                            name = rname;
                        }
                        fqdnName = rname;
                        // Stops at the first match, so a later, longer entry is never considered.
                        break;
                    }
                }
            }




            // ObjectGUID is formatted from raw bytes with new Guid(byte[]), which needs exactly 16
            // bytes, or copied when it is already a string; any other type gives null.
            return new SMS_R_SystemCore
            {
                ComputerName = name,
                Name = instance["Name"]?.Value as string,
                ResourceID = instance["ResourceId"]?.Value as uint?,
                ResourceNames = instance["ResourceNames"]?.Value as string[],
                SID = instance["SID"]?.Value as string,
                AADDeviceID = instance["AADDeviceID"]?.Value as string,
                AADTenantID = instance["AADTenantID"]?.Value as string,
                FullDomainName = instance["FullDomainName"]?.Value as string,
                ObjectGUID = instance["ObjectGUID"]?.Value is byte[] objectGuid ? new Guid(objectGuid).ToString() : instance["ObjectGUID"]?.Value as string,
                MEMCM_ID = memcmid,
                FQDN = fqdnName //This is a calculated property
            };
        }

    }
}
