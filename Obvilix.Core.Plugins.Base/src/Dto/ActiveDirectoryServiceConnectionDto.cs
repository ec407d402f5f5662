/*
 * Carries the settings for a directory connection, adding one required domain name on top of the
 * shared connection fields.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace Obvilix.Core.Plugins.Base.Dto;

[DataContract]
public class ActiveDirectoryServiceConnectionDto : ServiceConnectionDto
{
    /// <summary>
    /// Examples: "corp.example" passes, while "a" fails because the pattern needs at least two
    /// characters, and "a--b" or "a.-b" fail their lookaheads.
    /// </summary>
    [DataMember]
    [Required]
    [RegularExpression(@"^(?!\-)(?!.*\-\-)(?!.*\.\.)(?!.*\.\-)(?!.*\-\.)[A-Za-z0-9][A-Za-z0-9\-\.]*[A-Za-z0-9]$", ErrorMessage = "The domain name must start and end with a letter or number, and can only contain letters, numbers, dots, and hyphens.")]
    public string Domain { get; set; }
}
