using System.Management;

namespace MelvoTro.root.wmi
{
    // Embedded WMI class ISCSI_Supported_LB_Policies: the method wrappers name it as a parameter or result type.
    public class ISCSI_Supported_LB_Policies
    {
        public ManagementObject ManagementObject { get; set; }

        public ISCSI_Supported_LB_Policies(ManagementObject obj)
        {
            ManagementObject = obj;
        }
    }
}
