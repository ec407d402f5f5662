/*
 * Row shape for the AdServiceConnections table: an integer ID and a domain name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obvilix.Core.Plugins.Base.Models
{
    [Table("AdServiceConnections")]
    public class AdServiceConnectionInfo
    {
        public int ID { get; set; }
        public string Domain { get; set; }
    }
}
