/*
 * Names device condition codes 0 through 31 as a uint-backed enum. Each member carries a
 * Description attribute whose text DeviceStateExtensions.GetDescription returns. DeviceDriver
 * holds this type as a data member, so DataContractSerializer writes it by member name.
 */
using System.ComponentModel;

namespace Obvilix.RightClickTools.Plugins.SystemInformation.Abstractions
{
    /// <summary>
    /// The uint base lets an unsigned numeric code be cast straight to this type. A number with no
    /// member here, such as 32, gets no description and has no member name to write.
    /// </summary>
    public enum DeviceState : uint
    {
        /// <summary>
        /// Every member sets its number explicitly, so reordering or inserting members leaves
        /// existing codes unchanged. The number, not the position, picks the text.
        /// </summary>
        [Description("Device is working properly.")]
        OK = 0,

        [Description("Device is not configured correctly.")]
        NotConfiguredCorrectly = 1,

        [Description("Windows cannot load the driver for this device.")]
        CannotLoadDriver = 2,

        [Description("Driver for this device might be corrupted, or the system may be low on memory or other resources.")]
        DriverCorruptedOrSystemLowOnResources = 3,

        [Description("Device is not working properly. One of its drivers or the registry might be corrupted.")]
        DriverOrRegistryCorrupted = 4,

        [Description("Driver for the device requires a resource that Windows cannot manage.")]
        RequiresResource = 5,

        [Description("The boot configuration for this device conflicts with other devices.")]
        BootConfigConflict = 6,

        [Description("Cannot filter.")]
        CannotFilter = 7,

        [Description("Driver loader for the device is missing.")]
        MissingDriverLoader = 8,

        [Description("Device is not working properly. The controlling firmware is incorrectly reporting the resources for the device.")]
        FirmwareMisreportingResources = 9,

        [Description("This device cannot start.")]
        CannotStart = 10,

        [Description("This device failed.")]
        Failed = 11,

        [Description("This device cannot find enough free resources that it can use.")]
        InsufficientResources = 12,

        [Description("Windows cannot verify this device's resources.")]
        CannotVerifyResources = 13,

        [Description("Device cannot work properly until the computer is restarted.")]
        NeedsRestart = 14,

        [Description("Device is not working properly due to a possible re-enumeration problem.")]
        PossibleReenumerationProblem = 15,

        [Description("Windows cannot identify all of the resources that the device uses.")]
        CannotIdentifyAllResources = 16,

        [Description("Device is requesting an unknown resource type.")]
        UnknownResourceType = 17,

        [Description("Device drivers must be reinstalled.")]
        NeedsDriverReinstall = 18,

        [Description("Failure using the VxD loader.")]
        VxDLoaderFailure = 19,

        [Description("Registry might be corrupted.")]
        RegistryCorruption = 20,

        /// <summary>
        /// RemovingDeviceChangeDriver (21) and ChangeDriver (23) differ only in the final sentence
        /// about removing the device.
        /// </summary>
        [Description("System failure. If changing the device driver is ineffective, see the hardware documentation. Windows is removing the device.")]
        RemovingDeviceChangeDriver = 21,

        [Description("This device is disabled")]
        Disabled = 22,

        [Description("System failure. If changing the device driver is ineffective, see the hardware documentation.")]
        ChangeDriver = 23,

        [Description("Device is not present, not working properly, or does not have all of its drivers installed.")]
        NotPresentNotWorkingOrMissingDrivers = 24,

        /// <summary>
        /// StillSettingUp (25) and StillSettingUp2 (26) share the same text, so a description alone
        /// cannot tell these two codes apart.
        /// </summary>
        [Description("Windows is still setting up the device.")]
        StillSettingUp = 25,

        [Description("Windows is still setting up the device.")]
        StillSettingUp2 = 26,

        [Description("Device does not have valid log configuration.")]
        InvalidLogConfig = 27,

        [Description("Device drivers are not installed.")]
        DriversNotInstalled = 28,

        [Description("Device is disabled. The device firmware did not provide the required resources.")]
        DisabledByFirmware = 29,

        [Description("Device is using an IRQ resource that another device is using.")]
        IRQConflict = 30,

        /// <summary>
        /// 31 is the highest member. GetDescription passes any higher number to Enum.GetName, which
        /// returns null for undefined values.
        /// </summary>
        [Description("Device is not working properly. Windows cannot load the required device drivers.")]
        CannotLoadDrivers = 31
    }
}
