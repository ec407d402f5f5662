namespace EvviBex.Models
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Define a Unified Write Filter exclusion rule
    /// </summary>
    [DataContract]
    public class UnifiedWriteFilterExclusionRule
    {
        /// <summary>
        /// Gets or sets the exclusion type for this rule
        /// </summary>
        [DataMember]
        public ExclusionType ExclusionType { get; set; }

        /// <summary>
        /// Gets or sets the path to use for this rule
        /// </summary>
        [DataMember]
        public string Path { get; set; }
    }
}
