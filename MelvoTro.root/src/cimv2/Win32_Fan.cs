namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;

    /// <summary>
    /// <para>Cooling device that controls the temperature of a system or subsystem within a system.</para>
    /// <para>C# version of the Win32 class </para>
    /// <para>Documentation: https://docs.microsoft.com/en-us/previous-versions/windows/desktop/wmicoresdkp/win32-fan</para>
    /// </summary>
    public class Win32_Fan
    {
        ///<summary>Build a Win32_Fan object from an existing <see cref="System.Management.ManagementObject">Management Object</see></summary>
        ///<param name = "obj">Management object to build the Win32_Fan from</param>
        public Win32_Fan(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>Gets or sets an underlying WMI management object.</summary>
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para> If TRUE, the device has active cooling capabilities, such as directing a fan or water pump to provide cooler temperatures for a device. If  FALSE, the device simply dissipates heat, such as a heat pipe.</para>
        /// <para>Datatype: bool</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<bool> ActiveCooling
        {
            get => ManagementObject["ActiveCooling"] as System.Nullable<bool>;
            set => ManagementObject["ActiveCooling"] = value;
        }

        /// <summary>
        /// <para> Specifies the availability and status of the device.</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<uint> Availability
        {
            get => ManagementObject["Availability"] is object availability ? System.Convert.ToUInt32(availability) : (System.Nullable<uint>)null;
            set => ManagementObject["Availability"] = value;
        }

        /// <summary>
        /// <para> Short description of the object—a one-line string.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 64</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        /// <summary>
        /// <para>Windows Configuration Manager error code.</para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values:</para>
        /// <para>0 = This device is working properly.</para>
        /// <para>1 = This device is not configured correctly.</para>
        /// <para>2 = Windows cannot load the driver for this device.</para>
        /// <para>3 = The driver for this device might be corrupted, or the system may be low on memory or other resources.</para>
        /// <para>4 = This device is not working properly. One of its drivers or the registry might be corrupted.</para>
        /// <para>5 = The driver for this device needs a resource that Windows cannot management.</para>
        /// <para>6 = The boot configuration for this device conflicts with other devices.</para>
        /// <para>7 = Cannot filter.</para>
        /// <para>8 = The driver loader for the device is missing.</para>
        /// <para>9 = This device is not working properly because the controlling firmware is reporting the resources for the device incorrectly.</para>
        /// <para>10 = This device cannot start.</para>
        /// <para>11 = This device failed.</para>
        /// <para>12 = This device cannot find enough free resources that it can use.</para>
        /// <para>13 = Windows cannot verify this device's resources.</para>
        /// <para>14 = This device cannot work properly until you restart your computer.</para>
        /// <para>15 = This device is not working properly because there is probably a re-enumeration problem.</para>
        /// <para>16 = Windows cannot identify all of the resources that this device uses.</para>
        /// <para>17 = This device is asking for an unknown resource type.</para>
        /// <para>18 = Reinstall the drivers for this device.</para>
        /// <para>19 = Failure using the VxD loader.</para>
        /// <para>20 = Your registry might be corrupted.</para>
        /// <para>21 = System failure: Try changing the driver for this device. If that doesn't work, see your hardware documentation. Windows is removing this device.</para>
        /// <para>22 = This device is disabled.</para>
        /// <para>23 = System failure: Try changing the driver for this device. If that doesn't work, see your hardware documentation.</para>
        /// <para>24 = This device is not present, is not working properly, or does not have all its drivers installed.</para>
        /// <para>25 = Windows is still setting up this device.</para>
        /// <para>26 = Windows is still setting up this device.</para>
        /// <para>27 = This device does not have valid log configuration.</para>
        /// <para>28 = The drivers for this device are not installed.</para>
        /// <para>29 = This device is disabled because the firmware of the device did not give it the required resources.</para>
        /// <para>30 = This device is using an Interrupt Request (IRQ) resource that another device is using.</para>
        /// <para>31 = This device is not working properly because Windows cannot load the drivers required for this device.</para>
        /// </summary>
        public System.Nullable<uint> ConfigManagerErrorCode
        {
            get => ManagementObject["ConfigManagerErrorCode"] as System.Nullable<uint>;
            set => ManagementObject["ConfigManagerErrorCode"] = value;
        }

        /// <summary>
        /// <para> If True, a device driver stores the current configuration in the user-specified registry location, namely, the value of the Driver property of the Win32_PnPEntity class.</para>
        /// <para>Datatype: bool</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<bool> ConfigManagerUserConfig
        {
            get => ManagementObject["ConfigManagerUserConfig"] as System.Nullable<bool>;
            set => ManagementObject["ConfigManagerUserConfig"] = value;
        }

        /// <summary>
        /// <para> Name of the class or the subclass used in the creation of an instance. When used with the other key properties of this class, this property allows all instances of this class and its subclasses to be uniquely identified.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 256</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string CreationClassName
        {
            get => ManagementObject["CreationClassName"] as string;
            set => ManagementObject["CreationClassName"] = value;
        }

        /// <summary>
        /// <para>Description of the object.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 64</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        /// <summary>
        /// <para>For an active cooling device, the desired speed at which the device should operate.</para>
        /// <para>Datatype: uint64</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<ulong> DesiredSpeed
        {
            get => ManagementObject["DesiredSpeed"] as System.Nullable<ulong>;
            set => ManagementObject["DesiredSpeed"] = value;
        }

        /// <summary>
        /// <para> Identifier that is associated with a thermal device that is within a thermal zone. This identifier is an integer value, converted to a character array. The identifier is not a Plug and Play device ID.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 200</para>
        /// <para>Access type: Read-only</para>
        /// <para>Example: TZ001_Fan01</para>
        /// </summary>
        public string DeviceID
        {
            get => ManagementObject["DeviceID"] as string;
            set => ManagementObject["DeviceID"] = value;
        }

        /// <summary>
        /// <para> Cleared if user has acknowledged the error. The property is valid only if the LastErrorCode property of the Win32_SystemDevice class is read-write.</para>
        /// <para>Datatype: bool</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<bool> ErrorCleared
        {
            get => ManagementObject["ErrorCleared"] as System.Nullable<bool>;
            set => ManagementObject["ErrorCleared"] = value;
        }

        /// <summary>
        /// <para> Free-form string describing the user-interface acknowledgment of the last error that occurred. The property is valid only if the LastErrorCode property of the Win32_SystemDevice class is read-write.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 2048</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string ErrorDescription
        {
            get => ManagementObject["ErrorDescription"] as string;
            set => ManagementObject["ErrorDescription"] = value;
        }

        /// <summary>
        /// <para>Date that the object was installed. This property does not need a value to indicate that the object is installed.</para>
        /// <para>Datatype: datetime</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<System.DateTime> InstallDate
        {
            get
            {
                if ((ManagementObject["InstallDate"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set => ManagementObject["InstallDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
        }

        /// <summary>
        /// <para>Error code reported by the device, as described in the Property details, listed in the Values section below.</para>
        /// <para>Datatype: uint32</para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values:</para>
        /// <para>1 = Error</para>
        /// <para>2 = Otherwise</para>
        /// <para>3 = Both this property and the ErrorDescription property are set, and the device is limited to read-only access</para>
        /// <para>4 = Both this property and the ErrorDescription property are set, and the device is configured as read-write.</para>
        /// </summary>
        public System.Nullable<uint> LastErrorCode
        {
            get => ManagementObject["LastErrorCode"] as System.Nullable<uint>;
            set => ManagementObject["LastErrorCode"] = value;
        }

        /// <summary>
        /// <para>Label by which the object is known. When subclassed, the Name property can be overridden to be a Key property.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 64</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        /// <summary>
        /// <para> Windows Plug and Play device identifier of the logical device.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 200</para>
        /// <para>Access type: Read-only</para>
        /// <para>Example: *PNP0C62\3&amp;13C0B0C5&amp;0</para>
        /// </summary>
        public string PNPDeviceID
        {
            get => ManagementObject["PNPDeviceID"] as string;
            set => ManagementObject["PNPDeviceID"] = value;
        }

        /// <summary>
        /// <para>Array of the specific power-related capabilities of a logical device.</para>
        /// <para>Datatype: uint16 array </para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values: </para>
        /// <para>Array values: </para>
        /// <para>0 = Unknown</para>
        /// <para>1 = Reserved</para>
        /// <para>2 = Power Management supported and enabled (see section Note, below)</para>
        /// <para>3 = Power Management supported but disabled (see section Note, below)</para>
        /// <para>4 = Power Management features are currently enabled but the exact feature set is unknown or the information is unavailable.</para>
        /// </summary>
        public System.Nullable<uint>[] PowerManagementCapabilities
        {
            get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
            set => ManagementObject["PowerManagementCapabilities"] = value;
        }

        /// <summary>
        /// <para>If True, the device can be power-managed (can be put into suspend mode, and so on). The property does not indicate that power management features are currently enabled—merely that the logical device is capable of power management.</para>
        /// <para>Datatype: bool</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<bool> PowerManagementSupported
        {
            get => ManagementObject["PowerManagementSupported"] as System.Nullable<bool>;
            set => ManagementObject["PowerManagementSupported"] = value;
        }

        /// <summary>
        /// <para> Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses are “OK”, “Degraded”, and “Pred Fail” (an element, such as a SMART-enabled hard disk drive, can function but predicts failure in the near future). Nonoperational statuses are “Error”, “Starting”, “Stopping”, and “Service”. The latter, “Service”, could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither “OK” nor in one of the other states.</para>
        /// <para>TIP Only a limited number of this property's values match those of the Availability property. The list of possible values to this property (OK, Error, Degraded, Unknown, Pred Fail, Starting, Stopping, Service, Stressed, Nonrecover, No Contact, Lost Comm) are more extensive than that of the Availability property (Other, Unknown, Running/Full Power, Warning, In Test, Not Applicable, Power Off, Off Line, Off Duty, Degraded, Not Installed, Install Error, Power Save - Unknown, Power Save - Low Power Mode, Power Save - Standby, Power Cycle, Power Save - Warning).</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 10</para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values: </para>
        /// <para>Example: OK</para>
        /// </summary>
        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }

        /// <summary>
        /// <para>State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-only</para>
        /// <para>Valid values: </para>
        /// <para>1 = Other</para>
        /// <para>2 = Unknown</para>
        /// <para>3 = Enabled</para>
        /// <para>4 = Disabled</para>
        /// <para>5 = Not Applicable</para>
        /// </summary>
        public System.Nullable<uint> StatusInfo
        {
            get => ManagementObject["StatusInfo"] is object statusInfo ? System.Convert.ToUInt32(statusInfo) : (System.Nullable<uint>)null;
            set => ManagementObject["StatusInfo"] = value;
        }

        /// <summary>
        /// <para>Creation class name of the scoping system.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 256</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string SystemCreationClassName
        {
            get => ManagementObject["SystemCreationClassName"] as string;
            set => ManagementObject["SystemCreationClassName"] = value;
        }

        /// <summary>
        /// <para>Scoping system's name.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 256</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string SystemName
        {
            get => ManagementObject["SystemName"] as string;
            set => ManagementObject["SystemName"] = value;
        }

        /// <summary>
        /// <para>If True, the speed of the cooling device can be varied.</para>
        /// <para>Datatype: bool</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<bool> VariableSpeed
        {
            get => ManagementObject["VariableSpeed"] as System.Nullable<bool>;
            set => ManagementObject["VariableSpeed"] = value;
        }

        /// <summary>
        /// <para>The method initiates a request to transition the device into a certain power state.</para>
        /// <para>Applying applies when SetPowerState can be invoked. In the MOF file, the method is qualified as Privileges.</para>
        /// <para>Argument name: PowerState</para>
        /// <para>Datatype: uint32</para>
        /// <para>Access type: In</para>
        /// <para>Argument name: Time</para>
        /// <para>Datatype: datetime</para>
        /// <para>Access type: In</para>
        /// <para>Return value</para>
        /// <para>Datatype: uint32</para>
        /// </summary>
        public System.Nullable<uint> SetPowerState(System.Nullable<uint> PowerState, string Time)
        {
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetPowerState");
            methodParams["PowerState"] = PowerState;
            methodParams["Time"] = Time;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetPowerState", methodParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// <para>The method requests a reset of the logical device.</para>
        /// <para>In the MOF file, the method is qualified as Privileges.</para>
        /// <para>Return value</para>
        /// <para>Datatype: uint32</para>
        /// <para>Valid values:</para>
        /// <para>0 = Device was reset successfully</para>
        /// <para>1 = Unsupported by this device</para>
        /// <para>2 = Unknown error</para>
        /// <para>3 = Unable to reset device</para>
        /// <para>4 = Reset in progress</para>
        /// </summary>
        public System.Nullable<uint> Reset()
        {
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Reset");
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Reset", methodParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// <para>The method sets the desired speed of the fan.</para>
        /// <para>Applying applies when SetSpeed can be invoked. In the MOF file, the method is qualified as Privileges.</para>
        /// <para>Argument name: DesiredSpeed</para>
        /// <para>Datatype: uint64</para>
        /// <para>Access type: In</para>
        /// <para>Return value</para>
        /// <para>Datatype: uint32</para>
        /// </summary>
        public System.Nullable<uint> SetSpeed(System.Nullable<ulong> DesiredSpeed)
        {
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetSpeed");
            methodParams["DesiredSpeed"] = DesiredSpeed;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetSpeed", methodParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// <para>Retrieves a collection of Win32_Fan instances.</para>
        /// </summary>
        /// <param name="computerName">Computer name to perform this action on. Default = ".".</param>
        /// <param name="filter">Filter the objects being retrieved.</param>
        /// <param name="connectTimeout">Connection timeout in minutes for the management connection. Default = 20</param>
        public static IList<Win32_Fan> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_Fan> instances = new List<Win32_Fan>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope($"\\\\{computerName}\\root\\cimv2");
            scope.Connect();
            string queryString = $"select * from Win32_Fan";
            if (!string.IsNullOrEmpty(filter))
                queryString = queryString + $" where {filter}";
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in results)
                        instances.Add(new Win32_Fan(obj));
                }
            }

            return instances;
        }
    }
}
