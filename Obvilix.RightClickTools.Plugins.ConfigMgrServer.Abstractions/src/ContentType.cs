/*
 * Unsigned content kinds with gaps: values 0 to 8 for regular, driver, update and package content,
 * image kinds from 257 to 260, and Application at 512.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum ContentType : uint
    {
        Regular = 0,
        Driver = 3,
        TaskSequence = 4,
        SoftwareUpdate = 5,
        DeviceSetting = 6,
        VirtualApplication = 7,
        Package = 8,
        Image = 257,
        BootImage = 258,
        OperatingSystemInstall = 259,
        VHD = 260,
        Application = 512
    }
}
