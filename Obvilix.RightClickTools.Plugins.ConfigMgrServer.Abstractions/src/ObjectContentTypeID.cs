namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the ObjectContentTypeIDs for Site Server Content
    /// </summary>
    public enum ObjectContentTypeID : uint
    {
        /// <summary>
        /// SMS_Package
        /// </summary>
        SMS_Package = 2,
        /// <summary>
        /// SMS_OperatingSystemInstallPackage
        /// </summary>
        SMS_OperatingSystemInstallPackage = 14,
        /// <summary>
        /// SMS_ImagePackage
        /// </summary>
        SMS_ImagePackage = 18,
        /// <summary>
        /// SMS_BootImagePackage
        /// </summary>
        SMS_BootImagePackage = 19,
        /// <summary>
        /// SMS_DeviceSettingPackage
        /// </summary>
        SMS_DeviceSettingPackage = 21,
        /// <summary>
        /// SMS_DriverPackage
        /// </summary>
        SMS_DriverPackage = 23,
        /// <summary>
        /// SMS_SoftwareUpdatesPackage
        /// </summary>
        SMS_SoftwareUpdatesPackage = 24,
        /// <summary>
        /// SMS_Application
        /// </summary>
        SMS_Application = 31
    }
}
