using System.Management;

namespace MelvoTro.root.wmi
{
    // Embedded WMI class MSNdis_ReceiveFilterGlobalParameters: the method wrappers name it as a parameter or result type.
    public class MSNdis_ReceiveFilterGlobalParameters
    {
        public ManagementObject ManagementObject { get; set; }

        public MSNdis_ReceiveFilterGlobalParameters(ManagementObject obj)
        {
            ManagementObject = obj;
        }
    }
}
