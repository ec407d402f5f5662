/*
 * Carries the managed device fields that GetIntuneDevicesAsync streams back. Every member has an
 * explicit camelCase data-member name, so the wire form does not follow C# renames; for example,
 * AzureADDeviceId is serialized as azureADDeviceId and OsVersion as osVersion.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    /// <summary>
    /// Serialisable subset of Microsoft.Graph.Models.ManagedDevice
    /// </summary>
    [DataContract]
    public class IntuneDevice : IObvilixPluginResult
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "deviceName")]
        public string DeviceName { get; set; }

        [DataMember(Name = "managedDeviceName")]
        public string ManagedDeviceName { get; set; }

        /// <summary>
        /// Ownership, enrollment type, registration state, compliance state and management agent
        /// are kept as strings, so any value the source supplies fits without an enum mapping here.
        /// </summary>
        [DataMember(Name = "managedDeviceOwnerType")]
        public string ManagedDeviceOwnerType { get; set; }

        [DataMember(Name = "deviceEnrollmentType")]
        public string DeviceEnrollmentType { get; set; }

        [DataMember(Name = "azureADDeviceId")]
        public string AzureADDeviceId { get; set; }

        [DataMember(Name = "deviceRegistrationState")]
        public string DeviceRegistrationState { get; set; }

        /// <summary>
        /// IsEncrypted is nullable, so an unknown state stays null rather than reading as false.
        /// </summary>
        [DataMember(Name = "isEncrypted")]
        public bool? IsEncrypted { get; set; }

        [DataMember(Name = "userPrincipalName")]
        public string UserPrincipalName { get; set; }

        [DataMember(Name = "complianceState")]
        public string ComplianceState { get; set; }

        [DataMember(Name = "managementAgent")]
        public string ManagementAgent { get; set; }

        [DataMember(Name = "model")]
        public string Model { get; set; }

        [DataMember(Name = "manufacturer")]
        public string Manufacturer { get; set; }

        [DataMember(Name = "operatingSystem")]
        public string OperatingSystem { get; set; }

        [DataMember(Name = "osVersion")]
        public string OsVersion { get; set; }

        [DataMember(Name = "serialNumber")]
        public string SerialNumber { get; set; }

        /// <summary>
        /// Both times are nullable, so a device with no enrolment or sync time can be left null
        /// instead of holding a default DateTimeOffset.
        /// </summary>
        [DataMember(Name = "enrolledDateTime")]
        public DateTimeOffset? EnrolledDateTime { get; set; }

        [DataMember(Name = "lastSyncDateTime")]
        public DateTimeOffset? LastSyncDateTime { get; set; }
    }
}
