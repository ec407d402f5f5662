/*
 * Result shape for overlay settings: one SessionConfiguration for the current session and one for
 * the next, each pairing an OverlayType with an optional maximum size.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Runtime.Serialization;

namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions
{
    [DataContract]
    public class OverlayConfiguration : IObvilixPluginResult
    {
        [DataMember]
        public SessionConfiguration CurrentSession { get; set; }

        [DataMember]
        public SessionConfiguration NextSession { get; set; }
    }

    [DataContract]
    public class SessionConfiguration : IObvilixPluginResult
    {
        [DataMember]
        public OverlayType Type { get; set; }

        /// <summary>
        /// Nullable, so a session can be reported without a size.
        /// </summary>
        [DataMember]
        public uint? MaximumSize { get; set; }
    }
}
