using System.Management;

namespace MelvoTro.root.wmi
{
    // Embedded WMI class MS_SMHBA_PROTOCOLSTATISTICS: the method wrappers name it as a parameter or result type.
    public class MS_SMHBA_PROTOCOLSTATISTICS
    {
        public ManagementObject ManagementObject { get; set; }

        public MS_SMHBA_PROTOCOLSTATISTICS(ManagementObject obj)
        {
            ManagementObject = obj;
        }
    }
}
