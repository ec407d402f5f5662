/*
 * Describes a connection that needs an administration service address, a SQL server and two named
 * databases, all required, with sync status fixed.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Dto;

[DataContract]
public class MbamServiceConnectionDto : ServiceConnectionDto
{
    [DataMember]
    [Required]
    public string AdministrationServiceUri { get; set; }
    [DataMember]
    [Required]
    public string ComplianceStatusDatabase { get; set; }
    [DataMember]
    [Required]
    public string RecoveryAndHardwareDatabase { get; set; }
    [DataMember]
    [Required]
    public string SqlServer { get; set; }

    /// <summary>
    /// Overrides only the getter, so any value stored through the base setter is never seen when
    /// reading.
    /// </summary>
    public override SyncStatus SyncStatus => SyncStatus.NotApplicable;
}
