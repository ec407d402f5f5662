using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// CI Content Location
    /// </summary>
    [DataContract]
    public class SMS_CIToContent : IObvilixPluginResult
    {
        /// <summary>
        /// CI ID
        /// </summary>
        [DataMember]
        public uint CI_ID { get; set; }

        /// <summary>
        /// CI Unique ID
        /// </summary>
        [DataMember]
        public string CI_UniqueID { get; set; }

        /// <summary>
        /// Content Description
        /// </summary>
        [DataMember]
        public string ContentDescription { get; set; }

        /// <summary>
        /// Is the Content Downloaded
        /// </summary>
        [DataMember]
        public bool ContentDownloaded { get; set; }

        /// <summary>
        /// Content Hash value defining the version of the content
        /// </summary>
        [DataMember]
        public string ContentHash { get; set; }

        /// <summary>
        /// Version Number of the Content Hash
        /// </summary>
        [DataMember]
        public int ContentHashVersion { get; set; }

        /// <summary>
        /// Content ID of the Content Package
        /// </summary>
        [DataMember]
        public int ContentID { get; set; }

        /// <summary>
        /// Unique ID of the Content Package
        /// </summary>
        [DataMember]
        public string ContentUniqueID { get; set; }

        /// <summary>
        /// Version of the Content Unique ID:ContentID set
        /// </summary>
        [DataMember]
        public int ContentVersion { get; set; }

        /// <summary>
        /// List of Content Locales
        /// </summary>
        [DataMember]
        public List<string> ContentLocales { get; set; } = new List<string>();

        /// <summary>
        /// Model Name of the Content Package
        /// </summary>
        [DataMember]
        public string ModelName { get; set; }

        /// <summary>
        /// The non-secure Object Type ID of the Object associated to ContentID
        /// </summary>
        [DataMember]
        public ObjectContentTypeID? ObjectTypeID { get; set; }

        /// <summary>
        /// Type of the SDM Method implementing this CI
        /// </summary>
        [DataMember]
        public string SDMMethodType { get; set; }

        /// <summary>
        /// Secured Model Name of the Content Package
        /// </summary>
        [DataMember]
        public string SecuredModelName { get; set; }
    }
}
