/*
 * Holds the settings for a cloud directory connection: tenant, name and client identifiers, all
 * required, plus a sync status that is fixed.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Dto;

[DataContract]
public class AzureActiveDirectoryServiceConnectionDto : ServiceConnectionDto
{
    [DataMember]
    [Required]
    public string TenantID { get; set; }

    [DataMember]
    [Required]
    public string Name { get; set; }

    [DataMember]
    [Required] 
    public string ClientID { get; set; }

    /// <summary>
    /// Reads always give NotApplicable, even after a value is assigned through the setter inherited
    /// from the base class.
    /// </summary>
    public override SyncStatus SyncStatus => SyncStatus.NotApplicable;
}
