using System.Management;

namespace MelvoTro.root.wmi
{
    // Embedded WMI class MSNdis_WmiTcpConnectionOffload: the method wrappers name it as a parameter or result type.
    public class MSNdis_WmiTcpConnectionOffload
    {
        public ManagementObject ManagementObject { get; set; }

        public MSNdis_WmiTcpConnectionOffload(ManagementObject obj)
        {
            ManagementObject = obj;
        }
    }
}
