/*
 * Row shape for the MemcmServiceConnections table: an SMS provider, a site code, and the SQL
 * Server and database names, keyed by ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obvilix.Core.Plugins.Base.Models
{
    [Table("MemcmServiceConnections")]
    public class MemcmServiceConnectionInfo
    {
        public int ID { get; set; }
        public string SmsProvider { get; set; }
        public string SiteCode { get; set; }
        public string SqlServer { get; set; } 
        public string Database { get; set; }
    }
}
