namespace EvviBex.Models
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Define Unified Write Filter enablement and exclusions
    /// </summary>
    [DataContract]
    public class UnifiedWriteFilterData : IModelData
    {
        private Guid _modelType = Guid.Parse("0b5d3f51-d783-44fb-88e6-f2f9e4cc2b6d");
        
        /// <summary>
        /// Initializes a new instance of the UnifiedWriteFilterData class
        /// </summary>
        public UnifiedWriteFilterData()
        {
            Exclusions = new List<UnifiedWriteFilterExclusionRule>();
        }

        /// <summary>
        /// Gets or sets a value indicating whether or not to store the overlay cache to a file.  If this is disabled, a RAM overlay cache is used instead.
        /// </summary>
        [DataMember]
        public bool? FileBasedOverlay { get; set; }

        /// <summary>
        /// Gets or sets the size of the overlay cache in bytes
        /// </summary>
        [DataMember]
        public uint? OverlaySize { get; set; }

        /// <summary>
        /// Gets or sets a list of exclusion rules to add to the configuration
        /// </summary>
        [DataMember]
        public IList<UnifiedWriteFilterExclusionRule> Exclusions { get; set; }

        /// <inheritdoc/>
        [DataMember]
        public Guid ModelType
        {
            get
            {
                return _modelType;
            }

            set
            {
                _modelType = value;
            }
        }
    }
}
