/*
 * Describes one service as a data-contract result object, the element type that ListServices
 * returns and that its callback is typed to. Every property is a DataMember. The numeric and
 * boolean fields are nullable, so they can hold null instead of defaulting to zero or false.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.Services.Abstractions
{
    /// <summary>
    /// Under DataContract, the data-contract serializer only serializes members marked DataMember.
    /// </summary>
    [DataContract]
    public class Win32_Service : IObvilixPluginResult
    {
        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string ErrorControl { get; set; }

        [DataMember]
        public uint? ExitCode { get; set; }

        /// <summary>
        /// InstallDate is a nullable DateTime, so a service with no recorded install date can hold
        /// null.
        /// </summary>
        [DataMember]
        public DateTime? InstallDate { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PathName { get; set; }

        [DataMember]
        public uint? ProcessID { get; set; }

        [DataMember]
        public uint? ServiceSpecificExitCode { get; set; }

        [DataMember]
        public string ServiceType { get; set; }

        [DataMember]
        public bool? Started { get; set; }

        /// <summary>
        /// StartMode is not nullable, so an unset value defaults to Boot, the enum's first member
        /// with value 0.
        /// </summary>
        [DataMember]
        public ServiceStartMode StartMode { get; set; }

        [DataMember]
        public string StartName { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string SystemCreationClassName { get; set; }

        [DataMember]
        public string SystemName { get; set; }

        [DataMember]
        public uint? TagId { get; set; }

        [DataMember]
        public bool? DesktopInteract { get; set; }

        [DataMember]
        public uint? WaitHint { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public uint? CheckPoint { get; set; }

        [DataMember]
        public string Caption { get; set; }

        [DataMember]
        public bool? AcceptStop { get; set; }

        [DataMember]
        public bool? AcceptPause { get; set; }

        [DataMember]
        public string CreationClassName { get; set; }
    }
}
