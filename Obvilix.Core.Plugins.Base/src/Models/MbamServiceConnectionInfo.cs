/*
 * Row shape for the MbamServiceConnections table: an administration service URI, a SQL Server
 * name, and two database names, compliance status and recovery/hardware.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Obvilix.Core.Plugins.Base.Models
{
  [Table("MbamServiceConnections")]
  public class MbamServiceConnectionInfo
  {
    public int ID { get; set; }
    public string AdministrationServiceUri { get; set; }
    public string ComplianceStatusDatabase { get; set; }
    public string RecoveryAndHardwareDatabase { get; set; }
    public string SqlServer { get; set; }
  }
}
