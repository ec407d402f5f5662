/*
 * Pairs a computer name with its domain as two separate fields in one plugin result.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ActiveDirectory.Abstractions {

    [DataContract]
    public class DeviceName : IObvilixPluginResult {

        [DataMember]
        public string ComputerName { get; set; }

        [DataMember]
        public string Domain { get; set; }

    }
}
