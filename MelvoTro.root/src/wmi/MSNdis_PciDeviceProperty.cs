using System.Management;

namespace MelvoTro.root.wmi
{
    // Embedded WMI class MSNdis_PciDeviceProperty: the method wrappers name it as a parameter or result type.
    public class MSNdis_PciDeviceProperty
    {
        public ManagementObject ManagementObject { get; set; }

        public MSNdis_PciDeviceProperty(ManagementObject obj)
        {
            ManagementObject = obj;
        }
    }
}
