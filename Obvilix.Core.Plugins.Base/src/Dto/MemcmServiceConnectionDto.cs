/*
 * Holds a site connection: the provider and site code are required, while the SQL server and
 * database may be left empty.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Dto;

[DataContract]
public class MemcmServiceConnectionDto : ServiceConnectionDto
{
    [DataMember]
    [Required]
    public string SmsProvider { get; set; }
    [DataMember]
    [Required]
    public string SiteCode { get; set; }
    [DataMember]
    public string SqlServer { get; set; }
    [DataMember]
    public string Database { get; set; }
}
