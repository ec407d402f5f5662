/*
 * Defines serializable result types: an action envelope with per-resource parameter dictionaries,
 * collection and folder descriptors, full and reduced device and user records, and membership and
 * group rows. Every record type here except CollectionFolder implements IObvilixPluginResult. The
 * device and user records use nullable value types, so a property the source lacks, or holds as
 * another type, stays null rather than becoming zero or false. SMS_R_System's ComputerName and
 * IpAddress are derived values. PopulateCalculatedProperties fills them once Name, ResourceNames
 * and IPAddresses are set, and To_SMS_R_System computes them inline.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace Obvilix.Core.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Groups a plugin name and action with one GardeVexiceParameter per resource. The list
    /// initializer applies when the object is built with new, so Add works without a null check.
    /// </summary>
    [DataContract]
    public class ConfigMgrObvilixAction : IObvilixPluginResult
    {
        [DataMember]
        public string PluginName { get; set; }
        [DataMember]
        public string Action { get; set; }
        [DataMember]
        public List<GardeVexiceParameter> Parameters { get; set; } = new List<GardeVexiceParameter>();
    }
    /// <summary>
    /// Binds one ResourceID to a bag of named values. The dictionary uses the default
    /// case-sensitive string comparer, so keys that differ only in case are kept as separate
    /// entries.
    /// </summary>
    [DataContract]
    public class GardeVexiceParameter : IObvilixPluginResult
    {
        [DataMember]
        public uint ResourceID { get; set; }
        [DataMember]
        public Dictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();
    }

    /// <summary>
    /// Describes one collection by display name, identifier, CollectionType and free-text comment.
    /// </summary>
    [DataContract]
    public class CoreCollection : IObvilixPluginResult
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string CollectionID { get; set; }
        [DataMember]
        public CoreCollectionType CollectionType { get; set; }
        [DataMember]
        public string Comment { get; set; }
    }

    /// <summary>
    /// Folder entry that points at its parent through ParentId; it is serialized like the other
    /// types but is not an IObvilixPluginResult.
    /// </summary>
    [DataContract]
    public class CollectionFolder
    {
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string ParentId { get; set; }
        [DataMember]
        public CmObjectType Type { get; set; }
    }

    /// <summary>
    /// Full device record. ComputerName and IpAddress are the only members with OutputParameter,
    /// and they are derived from Name, ResourceNames and IPAddresses rather than copied from a
    /// source property of the same name.
    /// </summary>
    [DataContract]
    public class SMS_R_System : IObvilixPluginResult
    {
        /// <summary>
        /// Holds Name, or, when fqdn is requested, the first ResourceNames entry starting with
        /// Name; for example, Name PC01 with ResourceNames [pc01.corp.local] gives pc01.corp.local.
        /// </summary>
        [DataMember]
        [OutputParameter(propertyName: "ComputerName")]
        public string ComputerName { get; set; }
        /// <summary>
        /// First element of IPAddresses, or an empty string when that array is null or empty.
        /// </summary>
        [DataMember]
        [OutputParameter(propertyName: "IPAddress")]
        public string IpAddress { get; set; }
        [DataMember]
        public uint? Active { get; set; }
        [DataMember]
        public string ADSiteName { get; set; }
        [DataMember]
        public string[] AgentName { get; set; }
        [DataMember]
        public string[] AgentSite { get; set; }
        /// <summary>
        /// Nullable elements accept a source that yields DateTime? values; the mapper also converts
        /// a plain DateTime sequence into this form.
        /// </summary>
        [DataMember]
        public DateTime?[] AgentTime { get; set; }
        [DataMember]
        public uint? AlwaysInternet { get; set; }
        [DataMember]
        public string AMTFullVersion { get; set; }
        [DataMember]
        public uint? AMTStatus { get; set; }
        [DataMember]
        public uint? Client { get; set; }
        [DataMember]
        public uint? ClientEdition { get; set; }
        [DataMember]
        public uint? ClientType { get; set; }
        [DataMember]
        public string ClientVersion { get; set; }
        [DataMember]
        public string CPUType { get; set; }
        [DataMember]
        public DateTime? CreationDate { get; set; }
        [DataMember]
        public uint? Decommissioned { get; set; }
        [DataMember]
        public uint? DeviceOwner { get; set; }
        [DataMember]
        public string DistinguishedName { get; set; }
        [DataMember]
        public string EASDeviceID { get; set; }
        [DataMember]
        public string FullDomainName { get; set; }
        [DataMember]
        public string HardwareID { get; set; }
        [DataMember]
        public uint? InternetEnabled { get; set; }
  
        [DataMember]
        public string[] IPAddresses { get; set; }
        [DataMember]
        public string[] IPSubnets { get; set; }
        [DataMember]
        public string[] IPv6Addresses { get; set; }
        [DataMember]
        public string[] IPv6Prefixes { get; set; }
        [DataMember]
        public bool? IsAOACCapable { get; set; }
        [DataMember]
        public bool? IsAssignedToUser { get; set; }
        [DataMember]
        public uint? IsClientAMT30Compatible { get; set; }
        [DataMember]
        public bool? IsMachineChangesPersisted { get; set; }
        [DataMember]
        public bool? IsPortableOperatingSystem { get; set; }
        [DataMember]
        public bool? IsVirtualMachine { get; set; }
        [DataMember]
        public bool? IsWriteFilterCapable { get; set; }
        [DataMember]
        public DateTime? LastLogonTimestamp { get; set; }
        [DataMember]
        public string LastLogonUserDomain { get; set; }
        [DataMember]
        public string LastLogonUserName { get; set; }
        [DataMember]
        public string[] MACAddresses { get; set; }

        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string NetbiosName { get; set; }
        /// <summary>
        /// Kept as raw nullable bytes here, while SMS_R_SystemCore stores the same identifier as
        /// formatted Guid text.
        /// </summary>
        [DataMember]
        public byte?[] ObjectGUID { get; set; }
        [DataMember]
        public uint? Obsolete { get; set; }
        [DataMember]
        public string OperatingSystemNameandVersion { get; set; }
        [DataMember]
        public string PreviousSMSUUID { get; set; }
        [DataMember]
        public uint? PrimaryGroupID { get; set; }
        [DataMember]
        public string PublisherDeviceID { get; set; }
        [DataMember]
        public string ResourceDomainORWorkgroup { get; set; }
        [DataMember]
        public uint? ResourceID { get; set; }
        [DataMember]
        public string[] ResourceNames { get; set; }
        [DataMember]
        public uint? ResourceType { get; set; }
        [DataMember]
        public string[] SecurityGroupName { get; set; }
        [DataMember]
        public string SID { get; set; }
        [DataMember]
        public string SMBIOSGUID { get; set; }
        [DataMember]
        public string[] SMSAssignedSites { get; set; }
        [DataMember]
        public string[] SMSInstalledSites { get; set; }
        [DataMember]
        public string[] SMSResidentSites { get; set; }
        [DataMember]
        public string SMSUniqueIdentifier { get; set; }
        [DataMember]
        public DateTime? SMSUUIDChangeDate { get; set; }
        [DataMember]
        public string SNMPCommunityName { get; set; }
        [DataMember]
        public uint? SuppressAutoProvision { get; set; }
        [DataMember]
        public string[] SystemContainerName { get; set; }
        [DataMember]
        public string[] SystemGroupName { get; set; }
        [DataMember]
        public string[] SystemOUName { get; set; }
        [DataMember]
        public string[] SystemRoles { get; set; }
        [DataMember]
        public uint? Unknown { get; set; }
        [DataMember]
        public uint? UserAccountControl { get; set; }
        [DataMember]
        public string VirtualMachineHostName { get; set; }
        [DataMember]
        public uint? WipeStatus { get; set; }
        [DataMember]
        public string WTGUniqueKey { get; set; }
        [DataMember]
        public bool? IsObvilixFastChannelCapable { get; set; }
    }
    /// <summary>
    /// Reduced device record; FQDN and MEMCM_ID have no same-named source property and are computed
    /// by To_SMS_R_SystemCore.
    /// </summary>
    [DataContract]
    public class SMS_R_SystemCore : IObvilixPluginResult
    {
        [DataMember]
        [OutputParameter(propertyName: "ComputerName")]
        public string ComputerName { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public uint? ResourceID { get; set; }
        [DataMember]
        public string[] ResourceNames { get; set; }
        [DataMember]
        public string SID { get; set; }
        [DataMember]
        public bool? IsObvilixFastChannelCapable { get; set; }
        [DataMember]
        public string FullDomainName { get; set; }
        /// <summary>
        /// Text form of the identifier, either formatted from 16 raw bytes or copied from a string
        /// source.
        /// </summary>
        [DataMember]
        public string ObjectGUID { get; set; }
        /// <summary>
        /// First ResourceNames entry that starts with Name, recorded whether or not fqdn was
        /// requested; it is an empty string when nothing matches.
        /// </summary>
        [DataMember]
        public string FQDN { get; set; }
        [DataMember]
        public string AADTenantID { get; set; }
        [DataMember]
        public string AADDeviceID { get; set; }
        /// <summary>
        /// SMSUniqueIdentifier with every GUID: occurrence removed, so GUID:1234 becomes 1234.
        /// </summary>
        [DataMember]
        public string MEMCM_ID { get; set; }
    }
    public static class SMS_R_SystemExtensions
    {
        /// <summary>
        /// Recomputes ComputerName and IpAddress from the record's own Name, ResourceNames and
        /// IPAddresses and overwrites any earlier values, so it must run after those three are
        /// filled. When fqdn is true and ResourceNames is present, Name and every scanned entry
        /// must be non-null, because String.StartsWith throws on a null argument and a null entry
        /// cannot be dereferenced.
        /// </summary>
        public static void PopulateCalculatedProperties(this SMS_R_System system, bool fqdn)
        {
            var name = system.Name;
            var resourceNames = system.ResourceNames;
            // With fqdn false or no ResourceNames, ComputerName simply equals Name.
            if(fqdn && resourceNames != null)
            {
                foreach (var rname in resourceNames)
                {
                    // Case-insensitive ordinal prefix match where the first match in array order
                    // wins, so PC01 checked against [PC01, pc01.corp.local] keeps PC01 itself.
                    if (rname.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                    {
                        name = rname;
                        break;
                    }
                }
            }
            // Starting from an empty string keeps IpAddress non-null even when no address exists.
            var ipaddress = "";
            var ipaddresses = system.IPAddresses;
            // For a null array the ?. yields null, and null > 0 is false, so null and empty arrays
            // both leave the empty string.
            if (ipaddresses?.Length > 0)
            {
                ipaddress = ipaddresses[0];
            }
            system.ComputerName = name;
            system.IpAddress = ipaddress;
        }
    }

    /// <summary>
    /// Membership row linking a resource to a collection; unlike in the device records, ResourceID
    /// is text here.
    /// </summary>
    [DataContract]
    public class SMS_R_System_CollectionMember : IObvilixPluginResult
    {
        [DataMember]
        public string ResourceID { get; set; }
        [DataMember]
        public string CollectionID { get; set; }
    }

    /// <summary>
    /// One group membership of a resource, with every field held as text, including ResourceID.
    /// </summary>
    [DataContract]
    public class SMS_R_System_Groups : IObvilixPluginResult
    {
        [DataMember]
        public string GroupName { get; set; }
        [DataMember]
        public string GroupType { get; set; }
        [DataMember]
        public string ResourceID { get; set; }
        [DataMember]
        public string ADDomainName { get; set; }
        [DataMember]
        public string ObjectGUID { get; set; }
    }

    /// <summary>
    /// Full user record, filled by To_SMS_R_User with one value per same-named source property.
    /// </summary>
    [DataContract]
    public class SMS_R_User : IObvilixPluginResult
    {
        [DataMember]
        public string[] AgentName { get; set; }
        [DataMember]
        public string[] AgentSite { get; set; }
        [DataMember]
        public DateTime? CreationDate { get; set; }
        [DataMember]
        public string DistinguishedName { get; set; }
        [DataMember]
        public string FullDomainName { get; set; }
        [DataMember]
        public string FullUserName { get; set; }
        [DataMember]
        public string Mail { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string NetworkOperatingSystem { get; set; }
        [DataMember]
        public byte?[] ObjectGUID { get; set; }
        [DataMember]
        public uint? PrimaryGroupID { get; set; }
        [DataMember]
        public uint? ResourceID { get; set; }
        [DataMember]
        public uint? ResourceType { get; set; }
        [DataMember]
        public string[] SecurityGroupName { get; set; }
        [DataMember]
        public string SID { get; set; }
        [DataMember]
        public string UniqueUserName { get; set; }
        [DataMember]
        public uint? UserAccountControl { get; set; }
        [DataMember]
        public string[] UserContainerName { get; set; }
        [DataMember]
        public string[] UserGroupName { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string[] UserOUName { get; set; }
        [DataMember]
        public string UserPrincipalName { get; set; }
        [DataMember]
        public string WindowsNTDomain { get; set; }
    }
    /// <summary>
    /// Reduced user record; To_SMS_R_UserCore sets only ResourceID, SID and UserName and leaves the
    /// rest null.
    /// </summary>
    [DataContract]
    public class SMS_R_UserCore : IObvilixPluginResult
    {
        [DataMember]
        public uint? ResourceID { get; set; }
        [DataMember]
        public string SID { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string DistinguishedName { get; set; }
        [DataMember]
        public string AADTenantID { get; set; }
        [DataMember]
        public string AADUserID { get; set; }
        [DataMember]
        public string CloudUserID { get; set; }
        [DataMember]
        public string FullDomainName { get; set; }
        [DataMember]
        public string ObjectGUID { get; set; }

    }
}
