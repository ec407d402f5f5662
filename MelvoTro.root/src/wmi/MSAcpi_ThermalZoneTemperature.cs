/*
 * Wraps instances of the WMI class MSAcpi_ThermalZoneTemperature from Root\WMI behind typed
 * properties. GetInstances connects, queries with an optional WQL condition and returns one
 * wrapper per result. Scalar properties cast the raw value with as, while the ActiveTripPoint
 * array goes through a conversion helper in the cimv2 namespace. Setters store values back into
 * the same ManagementObject.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class MSAcpi_ThermalZoneTemperature
    {
        /// <summary>
        /// Every accessor below indexes this object by property name. It has a public setter, so
        /// replacing it redirects all reads and writes to another instance, and leaving it null
        /// makes them throw.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public uint?[] ActiveTripPoint
        {
            get
            {
                // A uint[] is not a uint?[], so an as cast would give null. The raw value is
                // handed to ToNullableUIntArray in the cimv2 namespace to build the nullable array
                // instead.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ActiveTripPoint"]);
            }
            set
            {
                // Unlike the getter, the setter passes the uint?[] straight to the indexer with no
                // conversion back to a plain array.
                ManagementObject["ActiveTripPoint"] = value;
            }
        }
        public uint? ActiveTripPointCount
        {
            get
            {
                // The count is read separately from the array, and nothing here checks that it
                // matches the length of ActiveTripPoint.
                return ManagementObject["ActiveTripPointCount"] as uint?;
            }
            set
            {
                ManagementObject["ActiveTripPointCount"] = value;
            }
        }
        public uint? CriticalTripPoint
        {
            get
            {
                return ManagementObject["CriticalTripPoint"] as uint?;
            }
            set
            {
                ManagementObject["CriticalTripPoint"] = value;
            }
        }
        public uint? CurrentTemperature
        {
            get
            {
                // The value is the raw uint from WMI. No unit conversion or scaling happens here,
                // so callers must apply whatever scale the provider uses.
                return ManagementObject["CurrentTemperature"] as uint?;
            }
            set
            {
                ManagementObject["CurrentTemperature"] = value;
            }
        }
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        public uint? PassiveTripPoint
        {
            get
            {
                return ManagementObject["PassiveTripPoint"] as uint?;
            }
            set
            {
                ManagementObject["PassiveTripPoint"] = value;
            }
        }
        public uint? Reserved
        {
            get
            {
                return ManagementObject["Reserved"] as uint?;
            }
            set
            {
                ManagementObject["Reserved"] = value;
            }
        }
        public uint? SamplingPeriod
        {
            get
            {
                return ManagementObject["SamplingPeriod"] as uint?;
            }
            set
            {
                ManagementObject["SamplingPeriod"] = value;
            }
        }
        public uint? ThermalConstant1
        {
            get
            {
                return ManagementObject["ThermalConstant1"] as uint?;
            }
            set
            {
                ManagementObject["ThermalConstant1"] = value;
            }
        }
        public uint? ThermalConstant2
        {
            get
            {
                return ManagementObject["ThermalConstant2"] as uint?;
            }
            set
            {
                ManagementObject["ThermalConstant2"] = value;
            }
        }
        public uint? ThermalStamp
        {
            get
            {
                return ManagementObject["ThermalStamp"] as uint?;
            }
            set
            {
                ManagementObject["ThermalStamp"] = value;
            }
        }
        public MSAcpi_ThermalZoneTemperature(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSAcpi_ThermalZoneTemperature> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSAcpi_ThermalZoneTemperature> result = new List<MSAcpi_ThermalZoneTemperature>();
            // A new scope is created and connected on every call; no connection is kept between
            // calls, so repeated polling reconnects each time.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string condition = "select * from MSAcpi_ThermalZoneTemperature";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            // connectTimeout counts minutes here, so the default waits up to 20 minutes for the
            // query.
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new MSAcpi_ThermalZoneTemperature(wmiObj));
            return result;
        }
    }
}
