using System.Management;

namespace MelvoTro.root.wmi
{
    // Embedded WMI class MSNdis_TcpOffloadParameters: the method wrappers name it as a parameter or result type.
    public class MSNdis_TcpOffloadParameters
    {
        public ManagementObject ManagementObject { get; set; }

        public MSNdis_TcpOffloadParameters(ManagementObject obj)
        {
            ManagementObject = obj;
        }
    }
}
