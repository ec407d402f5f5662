/*
 * Result holding two flags: whether the write filter is enabled in the current session and whether
 * it is enabled in the next one.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Runtime.Serialization;

namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions
{
    [DataContract]
    public class UnifiedWriteFilterStatus : IObvilixPluginResult
    {
        [DataMember]
        public bool CurrentEnabled { get; set; }

        [DataMember]
        public bool NextEnabled { get; set; }
    }
}
