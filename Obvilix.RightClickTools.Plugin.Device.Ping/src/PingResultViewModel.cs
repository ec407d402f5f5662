/*
 * One grid row per ping reply; the numeric fields are nullable, so rows built from errors without
 * a result can leave them empty.
 */
using System.ComponentModel;
using System.Net.NetworkInformation;

namespace Obvilix.RightClickTools.Plugin.Device.Ping
{
    public class PingResultViewModel
    {
        public string ComputerName { get; set; }

        [DisplayName("HostName")]
        public string ReplyFromHostName { get; set; }
        public string ReplyFrom { get; set; }
        public string Status { get; set; }

        public int? Bytes { get; set; }
        public long? Time { get; set; }
        public int? TTL { get; set; }
    }
}
