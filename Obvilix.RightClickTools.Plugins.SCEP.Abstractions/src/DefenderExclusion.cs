namespace Obvilix.RightClickTools.Plugins.SCEP.Abstractions
{
    using System.Runtime.Serialization;

    using Obvilix.Core.Plugins.Base.Abstractions;

    [DataContract]
    public class DefenderExclusion: IObvilixPluginResult
    {
        /// <summary>
        /// MDE Exclusion type
        /// </summary>
        [DataMember]
        public ExclusionType? Type { get; set; }

        /// <summary>
        /// File path to where the exclusion is located.
        /// Could be a regex string
        /// </summary>
        [DataMember]
        public string Path { get; set; }

        /// <summary>
        /// Registry location where the exclusion is set on the device
        /// </summary>
        [DataMember]
        public string RegLocation { get; set; }
    }
}
