/*
 * Row shape for the AzureAdServiceConnections table: an integer ID, a tenant id, a name, and a
 * client id with its secret.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obvilix.Core.Plugins.Base.Models
{
    [Table("AzureAdServiceConnections")]
    public class AzureAdServiceConnection
    {
        public int ID { get; set; }
        public string TenantId { get; set; }
        public string Name  { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
    }
}
