/*
 * Holds one local administrator password record for an Entra device, returned as a list by
 * GetEntraDeviceLapsCredsAsync. Members serialize under their property names; Password is marked
 * Sensitive.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.MicrosoftGraph.Abstractions
{
    [DataContract]
    public class EntraLapsInfo : IObvilixPluginResult
    {
        [DataMember]
        public string DeviceId { get; set; }

        [DataMember]
        public string DeviceName { get; set; }

        [DataMember]
        [Sensitive]
        public string Password { get; set; }

        [DataMember]
        public string UserName { get; set; }
        
        [DataMember]
        public string Sid { get; set; }

        [DataMember]
        public DateTimeOffset? DateSet { get; set; }

        [DataMember]
        public DateTimeOffset? RefreshDate { get; set; }

        /// <summary>
        /// Current is a plain bool, so a record built without setting it reads as not current.
        /// </summary>
        [DataMember]
        public bool Current { get; set; }
    }
}
