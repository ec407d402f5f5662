/*
 * Wraps one WMI instance of the SMS_R_System class and exposes its properties as typed C#
 * properties, each of which reads from or writes to the held ManagementObject by property name.
 * Most getters cast the raw value with as, so a missing value or a value of another type comes
 * back as null, while the date properties convert between DMTF strings and DateTime. The static
 * GetInstances method connects to the site namespace on a given computer, runs a WQL select with
 * an optional where clause and wraps each returned object. Setters change only the local copy of
 * the instance, and a change reaches WMI only if Put is called on ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.sms.site
{
    /// <summary>
    /// Holds no state of its own beyond ManagementObject, so two wrappers built on the same object
    /// see each other's writes.
    /// </summary>
    public class SMS_R_System
    {
        /// <summary>
        /// Every property indexes into this object, so it must be set, by the constructor or
        /// directly, before any property is read or written; while it is null each accessor throws
        /// NullReferenceException. Naming a property the WMI class does not define makes the
        /// indexer throw ManagementException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Pattern for the uint? properties: the getter unboxes with as, so a WMI null gives null,
        /// and a value boxed as another integer type such as int also gives null rather than
        /// throwing. The setter boxes the value, and a null value stores a WMI null.
        /// </summary>
        public uint? Active
        {
            get
            {
                return ManagementObject["Active"] as uint?;
            }
            set
            {
                ManagementObject["Active"] =  value;
            }
        }

        /// <summary>
        /// Pattern for the string properties: as string returns null both for a WMI null and for a
        /// non-string value, so callers cannot tell the two apart.
        /// </summary>
        public string ADSiteName
        {
            get
            {
                return ManagementObject["ADSiteName"] as string;
            }
            set
            {
                ManagementObject["ADSiteName"] =  value;
            }
        }

        /// <summary>
        /// Pattern for the array properties: the getter returns what the property holds when it is
        /// a string[], a null or differently typed value gives null, and an empty array stays
        /// empty.
        /// </summary>
        public string[] AgentName
        {
            get
            {
                return ManagementObject["AgentName"] as string[];
            }
            set
            {
                ManagementObject["AgentName"] =  value;
            }
        }

        public string[] AgentSite
        {
            get
            {
                return ManagementObject["AgentSite"] as string[];
            }
            set
            {
                ManagementObject["AgentSite"] =  value;
            }
        }

        /// <summary>
        /// Exposes a DMTF string array as nullable DateTime values, one per element, in the same
        /// order.
        /// </summary>
        public DateTime?[] AgentTime
        {
            get
            {
                // Checked before the cast so that a WMI null yields a null array instead of
                // reaching the loop.
                if ((ManagementObject["AgentTime"]) == null)
                {
                return null;
                }
                var arrManagementValues = ManagementObject["AgentTime"] as string[];
                var arrSystemValues  = new List<DateTime?>();
                foreach (string arrValue in arrManagementValues)
                {
                    // Null entries stay null, so the result has the same length and order as the
                    // stored array. Other entries go through
                    // ManagementDateTimeConverter.ToDateTime, which parses the DMTF form and
                    // throws on a string that is not valid DMTF.
                    arrSystemValues.Add(arrValue != null ? (DateTime?) ManagementDateTimeConverter.ToDateTime(arrValue) : null);
                }
                return arrSystemValues.ToArray();
            }
            set
            {
                // Reverse of the getter: a null array clears the property, and each element
                // becomes a DMTF string through ToDmtfDateTime or stays null. An array of three
                // values whose middle one is null is therefore stored as three entries with a null
                // in the middle.
                ManagementObject["AgentTime"] =  value == null ? null : value.Select(v => v.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(v.Value) : null).ToArray();
            }
        }

        public uint? AlwaysInternet
        {
            get
            {
                return ManagementObject["AlwaysInternet"] as uint?;
            }
            set
            {
                ManagementObject["AlwaysInternet"] =  value;
            }
        }

        public string AMTFullVersion
        {
            get
            {
                return ManagementObject["AMTFullVersion"] as string;
            }
            set
            {
                ManagementObject["AMTFullVersion"] =  value;
            }
        }

        public uint? AMTStatus
        {
            get
            {
                return ManagementObject["AMTStatus"] as uint?;
            }
            set
            {
                ManagementObject["AMTStatus"] =  value;
            }
        }

        public uint? Client
        {
            get
            {
                return ManagementObject["Client"] as uint?;
            }
            set
            {
                ManagementObject["Client"] =  value;
            }
        }

        public uint? ClientEdition
        {
            get
            {
                return ManagementObject["ClientEdition"] as uint?;
            }
            set
            {
                ManagementObject["ClientEdition"] =  value;
            }
        }

        public uint? ClientType
        {
            get
            {
                return ManagementObject["ClientType"] as uint?;
            }
            set
            {
                ManagementObject["ClientType"] =  value;
            }
        }

        public string ClientVersion
        {
            get
            {
                return ManagementObject["ClientVersion"] as string;
            }
            set
            {
                ManagementObject["ClientVersion"] =  value;
            }
        }

        public string CPUType
        {
            get
            {
                return ManagementObject["CPUType"] as string;
            }
            set
            {
                ManagementObject["CPUType"] =  value;
            }
        }

        public DateTime? CreationDate
        {
            get
            {
                // Null-checks the raw value first so that a WMI null maps to null instead of being
                // passed to the converter; LastLogonTimestamp and SMSUUIDChangeDate follow the
                // same shape.
                return ManagementObject["CreationDate"] != null ? (DateTime?) ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string) : null;
            }
            set
            {
                // A null value stores a WMI null; otherwise the DateTime is written back as a DMTF
                // string, the form the getter expects to read.
                ManagementObject["CreationDate"] =  value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        public uint? Decommissioned
        {
            get
            {
                return ManagementObject["Decommissioned"] as uint?;
            }
            set
            {
                ManagementObject["Decommissioned"] =  value;
            }
        }

        public uint? DeviceOwner
        {
            get
            {
                return ManagementObject["DeviceOwner"] as uint?;
            }
            set
            {
                ManagementObject["DeviceOwner"] =  value;
            }
        }

        public string DistinguishedName
        {
            get
            {
                return ManagementObject["DistinguishedName"] as string;
            }
            set
            {
                ManagementObject["DistinguishedName"] =  value;
            }
        }

        public string EASDeviceID
        {
            get
            {
                return ManagementObject["EASDeviceID"] as string;
            }
            set
            {
                ManagementObject["EASDeviceID"] =  value;
            }
        }

        public string FullDomainName
        {
            get
            {
                return ManagementObject["FullDomainName"] as string;
            }
            set
            {
                ManagementObject["FullDomainName"] =  value;
            }
        }

        public string HardwareID
        {
            get
            {
                return ManagementObject["HardwareID"] as string;
            }
            set
            {
                ManagementObject["HardwareID"] =  value;
            }
        }

        public uint? InternetEnabled
        {
            get
            {
                return ManagementObject["InternetEnabled"] as uint?;
            }
            set
            {
                ManagementObject["InternetEnabled"] =  value;
            }
        }

        public string[] IPAddresses
        {
            get
            {
                return ManagementObject["IPAddresses"] as string[];
            }
            set
            {
                ManagementObject["IPAddresses"] =  value;
            }
        }

        public string[] IPSubnets
        {
            get
            {
                return ManagementObject["IPSubnets"] as string[];
            }
            set
            {
                ManagementObject["IPSubnets"] =  value;
            }
        }

        public string[] IPv6Addresses
        {
            get
            {
                return ManagementObject["IPv6Addresses"] as string[];
            }
            set
            {
                ManagementObject["IPv6Addresses"] =  value;
            }
        }

        public string[] IPv6Prefixes
        {
            get
            {
                return ManagementObject["IPv6Prefixes"] as string[];
            }
            set
            {
                ManagementObject["IPv6Prefixes"] =  value;
            }
        }

        /// <summary>
        /// Pattern for the bool? properties: as bool? yields null both for a WMI null and for a
        /// value stored as another type, so null here does not mean false.
        /// </summary>
        public bool? IsAOACCapable
        {
            get
            {
                return ManagementObject["IsAOACCapable"] as bool?;
            }
            set
            {
                ManagementObject["IsAOACCapable"] =  value;
            }
        }

        public bool? IsAssignedToUser
        {
            get
            {
                return ManagementObject["IsAssignedToUser"] as bool?;
            }
            set
            {
                ManagementObject["IsAssignedToUser"] =  value;
            }
        }

        public uint? IsClientAMT30Compatible
        {
            get
            {
                return ManagementObject["IsClientAMT30Compatible"] as uint?;
            }
            set
            {
                ManagementObject["IsClientAMT30Compatible"] =  value;
            }
        }

        public bool? IsMachineChangesPersisted
        {
            get
            {
                return ManagementObject["IsMachineChangesPersisted"] as bool?;
            }
            set
            {
                ManagementObject["IsMachineChangesPersisted"] =  value;
            }
        }

        public bool? IsPortableOperatingSystem
        {
            get
            {
                return ManagementObject["IsPortableOperatingSystem"] as bool?;
            }
            set
            {
                ManagementObject["IsPortableOperatingSystem"] =  value;
            }
        }

        public bool? IsVirtualMachine
        {
            get
            {
                return ManagementObject["IsVirtualMachine"] as bool?;
            }
            set
            {
                ManagementObject["IsVirtualMachine"] =  value;
            }
        }

        public bool? IsWriteFilterCapable
        {
            get
            {
                return ManagementObject["IsWriteFilterCapable"] as bool?;
            }
            set
            {
                ManagementObject["IsWriteFilterCapable"] =  value;
            }
        }

        public DateTime? LastLogonTimestamp
        {
            get
            {
                return ManagementObject["LastLogonTimestamp"] != null ? (DateTime?) ManagementDateTimeConverter.ToDateTime(ManagementObject["LastLogonTimestamp"] as string) : null;
            }
            set
            {
                ManagementObject["LastLogonTimestamp"] =  value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        public string LastLogonUserDomain
        {
            get
            {
                return ManagementObject["LastLogonUserDomain"] as string;
            }
            set
            {
                ManagementObject["LastLogonUserDomain"] =  value;
            }
        }

        public string LastLogonUserName
        {
            get
            {
                return ManagementObject["LastLogonUserName"] as string;
            }
            set
            {
                ManagementObject["LastLogonUserName"] =  value;
            }
        }

        public string[] MACAddresses
        {
            get
            {
                return ManagementObject["MACAddresses"] as string[];
            }
            set
            {
                ManagementObject["MACAddresses"] =  value;
            }
        }

        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] =  value;
            }
        }

        public string NetbiosName
        {
            get
            {
                return ManagementObject["NetbiosName"] as string;
            }
            set
            {
                ManagementObject["NetbiosName"] =  value;
            }
        }

        public byte?[] ObjectGUID
        {
            get
            {
                // The raw value goes through SiteServerHelper.ToNullableBytes rather than a plain
                // cast, so how null and the stored element type are handled is decided there.
                return SiteServerHelper.ToNullableBytes(ManagementObject["ObjectGUID"]);
            }
            set
            {
                // The setter stores the nullable byte array as given, without going back through
                // SiteServerHelper.
                ManagementObject["ObjectGUID"] =  value;
            }
        }

        public uint? Obsolete
        {
            get
            {
                return ManagementObject["Obsolete"] as uint?;
            }
            set
            {
                ManagementObject["Obsolete"] =  value;
            }
        }

        public string OperatingSystemNameandVersion
        {
            get
            {
                return ManagementObject["OperatingSystemNameandVersion"] as string;
            }
            set
            {
                ManagementObject["OperatingSystemNameandVersion"] =  value;
            }
        }

        public string PreviousSMSUUID
        {
            get
            {
                return ManagementObject["PreviousSMSUUID"] as string;
            }
            set
            {
                ManagementObject["PreviousSMSUUID"] =  value;
            }
        }

        public uint? PrimaryGroupID
        {
            get
            {
                return ManagementObject["PrimaryGroupID"] as uint?;
            }
            set
            {
                ManagementObject["PrimaryGroupID"] =  value;
            }
        }

        public string PublisherDeviceID
        {
            get
            {
                return ManagementObject["PublisherDeviceID"] as string;
            }
            set
            {
                ManagementObject["PublisherDeviceID"] =  value;
            }
        }

        public string ResourceDomainORWorkgroup
        {
            get
            {
                return ManagementObject["ResourceDomainORWorkgroup"] as string;
            }
            set
            {
                ManagementObject["ResourceDomainORWorkgroup"] =  value;
            }
        }

        public uint? ResourceId
        {
            get
            {
                return ManagementObject["ResourceId"] as uint?;
            }
            set
            {
                ManagementObject["ResourceId"] =  value;
            }
        }

        public string[] ResourceNames
        {
            get
            {
                return ManagementObject["ResourceNames"] as string[];
            }
            set
            {
                ManagementObject["ResourceNames"] =  value;
            }
        }

        public uint? ResourceType
        {
            get
            {
                return ManagementObject["ResourceType"] as uint?;
            }
            set
            {
                ManagementObject["ResourceType"] =  value;
            }
        }

        public string[] SecurityGroupName
        {
            get
            {
                return ManagementObject["SecurityGroupName"] as string[];
            }
            set
            {
                ManagementObject["SecurityGroupName"] =  value;
            }
        }

        public string SID
        {
            get
            {
                return ManagementObject["SID"] as string;
            }
            set
            {
                ManagementObject["SID"] =  value;
            }
        }

        public string SMBIOSGUID
        {
            get
            {
                return ManagementObject["SMBIOSGUID"] as string;
            }
            set
            {
                ManagementObject["SMBIOSGUID"] =  value;
            }
        }

        public string[] SMSAssignedSites
        {
            get
            {
                return ManagementObject["SMSAssignedSites"] as string[];
            }
            set
            {
                ManagementObject["SMSAssignedSites"] =  value;
            }
        }

        public string[] SMSInstalledSites
        {
            get
            {
                return ManagementObject["SMSInstalledSites"] as string[];
            }
            set
            {
                ManagementObject["SMSInstalledSites"] =  value;
            }
        }

        public string[] SMSResidentSites
        {
            get
            {
                return ManagementObject["SMSResidentSites"] as string[];
            }
            set
            {
                ManagementObject["SMSResidentSites"] =  value;
            }
        }

        public string SMSUniqueIdentifier
        {
            get
            {
                return ManagementObject["SMSUniqueIdentifier"] as string;
            }
            set
            {
                ManagementObject["SMSUniqueIdentifier"] =  value;
            }
        }

        public DateTime? SMSUUIDChangeDate
        {
            get
            {
                return ManagementObject["SMSUUIDChangeDate"] != null ? (DateTime?) ManagementDateTimeConverter.ToDateTime(ManagementObject["SMSUUIDChangeDate"] as string) : null;
            }
            set
            {
                ManagementObject["SMSUUIDChangeDate"] =  value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        public string SNMPCommunityName
        {
            get
            {
                return ManagementObject["SNMPCommunityName"] as string;
            }
            set
            {
                ManagementObject["SNMPCommunityName"] =  value;
            }
        }

        public uint? SuppressAutoProvision
        {
            get
            {
                return ManagementObject["SuppressAutoProvision"] as uint?;
            }
            set
            {
                ManagementObject["SuppressAutoProvision"] =  value;
            }
        }

        public string[] SystemContainerName
        {
            get
            {
                return ManagementObject["SystemContainerName"] as string[];
            }
            set
            {
                ManagementObject["SystemContainerName"] =  value;
            }
        }

        public string[] SystemGroupName
        {
            get
            {
                return ManagementObject["SystemGroupName"] as string[];
            }
            set
            {
                ManagementObject["SystemGroupName"] =  value;
            }
        }

        public string[] SystemOUName
        {
            get
            {
                return ManagementObject["SystemOUName"] as string[];
            }
            set
            {
                ManagementObject["SystemOUName"] =  value;
            }
        }

        public string[] SystemRoles
        {
            get
            {
                return ManagementObject["SystemRoles"] as string[];
            }
            set
            {
                ManagementObject["SystemRoles"] =  value;
            }
        }

        public uint? Unknown
        {
            get
            {
                return ManagementObject["Unknown"] as uint?;
            }
            set
            {
                ManagementObject["Unknown"] =  value;
            }
        }

        public uint? UserAccountControl
        {
            get
            {
                return ManagementObject["UserAccountControl"] as uint?;
            }
            set
            {
                ManagementObject["UserAccountControl"] =  value;
            }
        }

        public string VirtualMachineHostName
        {
            get
            {
                return ManagementObject["VirtualMachineHostName"] as string;
            }
            set
            {
                ManagementObject["VirtualMachineHostName"] =  value;
            }
        }

        public uint? WipeStatus
        {
            get
            {
                return ManagementObject["WipeStatus"] as uint?;
            }
            set
            {
                ManagementObject["WipeStatus"] =  value;
            }
        }

        public string WTGUniqueKey
        {
            get
            {
                return ManagementObject["WTGUniqueKey"] as string;
            }
            set
            {
                ManagementObject["WTGUniqueKey"] =  value;
            }
        }

        /// <summary>
        /// Keeps the passed object by reference and does no checks; a null obj is accepted here and
        /// fails only once a property is used.
        /// </summary>
        public SMS_R_System(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a new list with one wrapper per WMI instance, in the order the searcher yields
        /// them, and the list is empty when nothing matches. The defaults target the local computer
        /// ("."), look up the site code, apply no filter and allow the search 20 minutes.
        /// </summary>
        public static IList<SMS_R_System> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SMS_R_System>();
            // A null or empty siteCode is replaced by the result of SiteServerHelper.GetSiteCode
            // for the same computer, so the namespace path below is never built with an empty code
            // unless that lookup returns one.
            if (String.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            // For computerName "." and siteCode "ABC" the scope path is \\.\root\sms\site_ABC; the
            // site code is appended directly after site_ with no separator.
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\sms\\site_" + siteCode);
            // Connecting explicitly makes an unreachable computer or a missing namespace fail here
            // with an exception, before any query object is built.
            scope.Connect();
            var query = "select * from SMS_R_System";
            if (!String.IsNullOrEmpty(filter)) {
                // The filter is a WQL condition without the where keyword and is inserted as text
                // unchanged: filter "Client = 1" gives select * from SMS_R_System where Client =
                // 1.
                query = query + " where " + filter;
            }
            var wmiQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, wmiQuery))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 gives a 20-minute limit. The limit applies to the search, not to
                // the Connect call above, which has already finished.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Get runs the query. The collection and the searcher are both disposed when their
                // using blocks end, which happens only after every result has been wrapped.
                using (var collection = searcher.Get())
                {
                    // Each result is wrapped as is and no properties are read here, so property
                    // errors surface only when a caller uses the wrapper.
                    foreach (ManagementObject WmiObject in collection)
                    {
                        result.Add(new SMS_R_System(WmiObject));
                    }
                }
            }
            return result;
        }
    }
}
