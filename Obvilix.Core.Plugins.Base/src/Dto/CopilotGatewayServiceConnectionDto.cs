/*
 * Ties a gateway connection to another connection by its integer ID and sets a polling interval.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Dto;

[DataContract]
public class CopilotGatewayServiceConnectionDto : ServiceConnectionDto
{
    [DataMember]
    [Required]
    public int AzureConnectionID { get; set; }

    /// <summary>
    /// Defaults to 60 when the sender leaves it out, and the unit is not stated here.
    /// </summary>
    [DataMember]
    [Required]
    public uint Interval { get; set; } = 60;

    public override SyncStatus SyncStatus => SyncStatus.NotApplicable;
}
