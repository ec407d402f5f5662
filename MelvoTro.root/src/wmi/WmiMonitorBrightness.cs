/*
 * Wraps one WmiMonitorBrightness instance from Root\WMI, mapping each property by name onto the
 * wrapped ManagementObject. GetInstances connects to the chosen machine, runs a select-all query
 * with an optional WQL condition, and returns a wrapper for each result. Setters only change the
 * local copy of the object.
 */
namespace MelvoTro.root.wmi
{
    #region Using Directives

    using MelvoTro.root.wmi;
    using System.Collections.Generic;
    using System.Management;


    #endregion

    public class WmiMonitorBrightness
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        /// <summary>
        /// Null when the value is missing or is not boxed as a byte.
        /// </summary>
        public byte? CurrentBrightness
        {
            get => ManagementObject["CurrentBrightness"] as byte?;
            set => ManagementObject["CurrentBrightness"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        /// <summary>
        /// Converted by CIM_VolatileStorage.ToNullableByteArray. Levels is read separately, and
        /// nothing here checks it against this array's length.
        /// </summary>
        public byte?[] Level
        {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Level"]);
            set => ManagementObject["Level"] = value;
        }

        public uint? Levels
        {
            get => ManagementObject["Levels"] as uint?;
            set => ManagementObject["Levels"] = value;
        }
        public WmiMonitorBrightness(ManagementObject obj) => ManagementObject = obj;
        public static IList<WmiMonitorBrightness> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var vCol = new List<WmiMonitorBrightness>();

            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // A failed connection throws here, before any query is built.
            scope.Connect();

            var tempQuery = "select * from WmiMonitorBrightness";
            if (!string.IsNullOrEmpty(filter))
            {
                tempQuery += " where " + filter;
            }

            var query = new ObjectQuery(tempQuery);

            // connectTimeout counts minutes, so the default gives the search twenty minutes; the
            // searcher is not disposed explicitly.
            var searcher = new ManagementObjectSearcher(scope, query)
            {
                Options =
                {
                    Timeout = new System.TimeSpan(0, connectTimeout, 0),
                },
            };
            foreach (ManagementObject instance in searcher.Get())
            {
                vCol.Add(new WmiMonitorBrightness(instance));
            }
            return vCol;
        }
    }
}
