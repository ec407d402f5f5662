/*
 * Carries the Entra device fields that IEntraPlugin streams back from GetEntraDeviceAsync. Every
 * member has an explicit camelCase data-member name, so the serialized form stays fixed even if a
 * C# property is renamed.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    /// <summary>
    /// Serialisable subset of Microsoft.Graph.Models.Device
    /// </summary>
    [DataContract]
    public class EntraDevice : IObvilixPluginResult
    {
        /// <summary>
        /// Id and DeviceId are distinct members serialized as id and deviceId; neither is derived
        /// from the other here.
        /// </summary>
        [DataMember(Name = "id")]
        public string Id { get; set; }

        [DataMember(Name = "deviceId")]
        public string DeviceId { get; set; }

        [DataMember(Name = "displayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// The flags are nullable bools, so a value the source did not supply stays null instead of
        /// reading as false; the same holds for RegistrationDateTime.
        /// </summary>
        [DataMember(Name = "accountEnabled")]
        public bool? AccountEnabled { get; set; }

        [DataMember(Name = "deviceOwnership")]
        public string DeviceOwnership { get; set; }

        [DataMember(Name = "enrollmentType")]
        public string EnrollmentType { get; set; }

        [DataMember(Name = "isCompliant")]
        public bool? IsCompliant { get; set; }

        [DataMember(Name = "isManaged")]
        public bool? IsManaged { get; set; }

        [DataMember(Name = "model")]
        public string Model { get; set; }

        [DataMember(Name = "operatingSystem")]
        public string OperatingSystem { get; set; }

        [DataMember(Name = "operatingSystemVersion")]
        public string OperatingSystemVersion { get; set; }

        [DataMember(Name = "registrationDateTime")]
        public DateTimeOffset? RegistrationDateTime { get; set; }

        [DataMember(Name = "trustType")]
        public string TrustType { get; set; }
    }
}
