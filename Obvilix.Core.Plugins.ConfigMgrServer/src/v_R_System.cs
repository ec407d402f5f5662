/*
 * Holds one device record as a flat set of mostly nullable properties and converts it into an
 * SMS_R_System object through an extension method. The record type carries no logic and is filled
 * by whatever code sets its public properties. The mapper reads the record once and copies each
 * chosen property to a renamed counterpart on the target. The mapping is one-way and keeps no
 * state, so a record can be converted any number of times, and each call builds a new target
 * object.
 */
using Obvilix.Core.Plugins.ConfigMgrServer.Abstractions;
using System;

namespace Obvilix.Core.Plugins.ConfigMgrServer
{
    /// <summary>
    /// Mutable property bag with no constructor or validation, so reference and nullable members
    /// start as null and ResourceID, ResourceType and ManagementAuthority start at zero until set.
    /// </summary>
    internal class v_R_System
    {
        /// <summary>
        /// ResourceID and ResourceType are plain uint, so unlike most members they cannot hold a
        /// missing value; an unset record reports 0 here, and the mapper passes that 0 on
        /// unchanged.
        /// </summary>
        public uint ResourceID { get; set; }
        public uint ResourceType { get; set; }
        public Guid? AADDeviceID { get; set; }
        public Guid? AADTenantID { get; set; }
        public uint? Active0 { get; set; }
        public string AD_Site_Name0 { get; set; }
        public uint? AlwaysInternet0 { get; set; }
        public string AMTFullVersion0 { get; set; }
        public uint? AMTStatus0 { get; set; }
        public string Build01 { get; set; }
        public string BuildExt { get; set; }
        public uint? Client0 { get; set; }
        public int? AgentEdition0 { get; set; }
        public uint? Client_Type0 { get; set; }
        public string Client_Version0 { get; set; }
        public string ClientKind0 { get; set; }
        public string CPUType0 { get; set; }
        /// <summary>
        /// Creation_Date0 and the other DateTime? members are copied by the mapper as they stand,
        /// with no time zone conversion.
        /// </summary>
        public DateTime? Creation_Date0 { get; set; }
        public uint? Decommissioned0 { get; set; }
        public string DEV0 { get; set; }
        public uint? DeviceOwner0 { get; set; }
        public string DisableWindowsUpdateAccess { get; set; }
        public string Distinguished_Name0 { get; set; }
        public Guid? DNSForestGuid { get; set; }
        public string DoNotConnectToWULocations { get; set; }
        public string DotNetRelease { get; set; }
        public string EAS_DeviceID { get; set; }
        public Guid? ESUValue { get; set; }
        public string Full_Domain_Name0 { get; set; }
        public string Hardware_ID0 { get; set; }
        public uint? InternetEnabled0 { get; set; }
        public bool? Is_AOAC_Capable0 { get; set; }
        public bool? Is_MachineChanges_Persisted0 { get; set; }
        public uint? IsClientAMT30Compatible0 { get; set; }
        public bool? Is_Assigned_To_User0 { get; set; }
        public bool? Is_Portable_Operating_System0 { get; set; }
        public bool? Is_Virtual_Machine0 { get; set; }
        public bool? Is_Write_Filter_Capable0 { get; set; }
        public DateTime? Last_Logon_Timestamp0 { get; set; }
        public string User_Domain0 { get; set; }
        public string User_Name0 { get; set; }
        /// <summary>
        /// ManagementAuthority is a non-nullable int and ToSmsRSystem does not read it, so its
        /// value does not reach the converted object.
        /// </summary>
        public int ManagementAuthority { get; set; }
        public string MDMStatus { get; set; }
        public string MDMDeviceCategoryID0 { get; set; }
        public string Name0 { get; set; }
        public string Netbios_Name0 { get; set; }
        /// <summary>
        /// Object_GUID0 is held as raw bytes, unlike the Guid? members such as AADDeviceID, and it
        /// is not among the members ToSmsRSystem copies.
        /// </summary>
        public byte[] Object_GUID0 { get; set; }
        public uint? Obsolete0 { get; set; }
        public string Operating_System_Name_and0 { get; set; }
        public string OSBranch01 { get; set; }
        public string Previous_SMS_UUID0 { get; set; }
        public uint? Primary_Group_ID0 { get; set; }
        public string PublisherDeviceID { get; set; }
        public string Resource_Domain_OR_Workgr0 { get; set; }
        public string SenseID { get; set; }
        public string SerialNumber { get; set; }
        public string SID0 { get; set; }
        public string SMBIOS_GUID0 { get; set; }
        public string SMS_Unique_Identifier0 { get; set; }
        public DateTime? SMS_UUID_Change_Date0 { get; set; }
        public string Community_Name0 { get; set; }
        public uint? SuppressAutoProvision0 { get; set; }
        public uint? Unknown0 { get; set; }
        public uint? User_Account_Control0 { get; set; }
        public string Virtual_Machine_Host_Name0 { get; set; }
        public string Virtual_Machine_Type0 { get; set; }
        public uint? WipeStatus0 { get; set; }
        public string WTGUniqueKey { get; set; }
    }

    /// <summary>
    /// Declared as an extension so any record can be converted with system.ToSmsRSystem().
    /// </summary>
    internal static class v_R_SystemExtensions
    {
        /// <summary>
        /// Builds the target with an object initializer, mostly renaming by dropping underscores
        /// and the trailing 0 (Is_AOAC_Capable0 becomes IsAOACCapable). Operating_System_Name_and0
        /// and Resource_Domain_OR_Workgr0 map instead to the longer OperatingSystemNameandVersion
        /// and ResourceDomainORWorkgroup. Null sources stay null. Members with no line here, such
        /// as the AAD, MDM, SerialNumber and user name properties, are not set on the target, so a
        /// new field must be added here to reach it. Calling this on a null record throws
        /// NullReferenceException at the first property read.
        /// </summary>
        public static SMS_R_System ToSmsRSystem(this v_R_System system)
        {
            // A fresh instance is returned per call, so assigning to the result's properties
            // leaves this record's properties unchanged.
            return new SMS_R_System
            {
                Active = system.Active0,
                ADSiteName = system.AD_Site_Name0,
                AlwaysInternet = system.AlwaysInternet0,
                AMTFullVersion = system.AMTFullVersion0,
                AMTStatus = system.AMTStatus0,
                EASDeviceID = system.EAS_DeviceID,
                IsAOACCapable = system.Is_AOAC_Capable0,
                IsAssignedToUser = system.Is_Assigned_To_User0,
                IsClientAMT30Compatible = system.IsClientAMT30Compatible0,
                IsMachineChangesPersisted = system.Is_MachineChanges_Persisted0,
                IsPortableOperatingSystem = system.Is_Portable_Operating_System0,
                IsVirtualMachine = system.Is_Virtual_Machine0,
                IsWriteFilterCapable = system.Is_Write_Filter_Capable0,
                Client = system.Client0,
                ClientType = system.Client_Type0,
                ClientVersion = system.Client_Version0,
                CPUType = system.CPUType0,
                CreationDate = system.Creation_Date0,
                Decommissioned = system.Decommissioned0,
                DeviceOwner = system.DeviceOwner0,
                DistinguishedName = system.Distinguished_Name0,
                FullDomainName = system.Full_Domain_Name0,
                SuppressAutoProvision = system.SuppressAutoProvision0,
                HardwareID = system.Hardware_ID0,
                InternetEnabled = system.InternetEnabled0,
                LastLogonTimestamp = system.Last_Logon_Timestamp0,
                Name = system.Name0,
                NetbiosName = system.Netbios_Name0,
                Obsolete = system.Obsolete0,
                OperatingSystemNameandVersion = system.Operating_System_Name_and0,
                PreviousSMSUUID = system.Previous_SMS_UUID0,
                PrimaryGroupID = system.Primary_Group_ID0,
                PublisherDeviceID = system.PublisherDeviceID,
                ResourceDomainORWorkgroup = system.Resource_Domain_OR_Workgr0,
                ResourceID = system.ResourceID,
                ResourceType = system.ResourceType,
                SID = system.SID0,
                SMBIOSGUID = system.SMBIOS_GUID0,
                SMSUniqueIdentifier = system.SMS_Unique_Identifier0,
                SMSUUIDChangeDate = system.SMS_UUID_Change_Date0,
                Unknown = system.Unknown0,
                UserAccountControl = system.User_Account_Control0,
                VirtualMachineHostName = system.Virtual_Machine_Host_Name0,
                WipeStatus = system.WipeStatus0,
                WTGUniqueKey = system.WTGUniqueKey
            };
        }
    }
}
