/*
 * Wraps one WmiMonitorListedSupportedSourceModes instance from Root\WMI, mapping its properties by
 * name onto the wrapped ManagementObject. GetInstances connects to the chosen machine, runs a
 * select-all query with an optional WQL condition, and returns one wrapper per result. The mode
 * list is exposed as an untyped object array, together with a count and a preferred index that are
 * not checked against it.
 */
namespace MelvoTro.root.wmi
{
    #region Using Directives

    using MelvoTro.root.wmi;
    using System.Collections.Generic;
    using System.Management;


    #endregion

    public class WmiMonitorListedSupportedSourceModes
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        /// <summary>
        /// An array of reference types, such as embedded objects, passes this cast through array
        /// covariance. A value-type array or a missing value yields null.
        /// </summary>
        public object[] MonitorSourceModes
        {
            get => ManagementObject["MonitorSourceModes"] as object[];
            set => ManagementObject["MonitorSourceModes"] = value;
        }

        /// <summary>
        /// This count is read on its own; nothing compares it with MonitorSourceModes.Length.
        /// </summary>
        public uint? NumOfMonitorSourceModes
        {
            get => ManagementObject["NumOfMonitorSourceModes"] as uint?;
            set => ManagementObject["NumOfMonitorSourceModes"] = value;
        }

        /// <summary>
        /// Nothing here checks this index against the array bounds, so callers must check it before
        /// indexing MonitorSourceModes.
        /// </summary>
        public uint? PreferredMonitorSourceModeIndex
        {
            get => ManagementObject["PreferredMonitorSourceModeIndex"] as uint?;
            set => ManagementObject["PreferredMonitorSourceModeIndex"] = value;
        }
        public WmiMonitorListedSupportedSourceModes(ManagementObject obj) => ManagementObject = obj;
        public static IList<WmiMonitorListedSupportedSourceModes> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var vCol = new List<WmiMonitorListedSupportedSourceModes>();

            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            var tempQuery = "select * from WmiMonitorListedSupportedSourceModes";
            if (!string.IsNullOrEmpty(filter))
            {
                tempQuery += " where " + filter;
            }

            var query = new ObjectQuery(tempQuery);

            // The timeout is connectTimeout minutes, for example twenty by default, and limits the
            // search only.
            var searcher = new ManagementObjectSearcher(scope, query)
            {
                Options =
                {
                    Timeout = new System.TimeSpan(0, connectTimeout, 0),
                },
            };
            foreach (ManagementObject instance in searcher.Get())
            {
                vCol.Add(new WmiMonitorListedSupportedSourceModes(instance));
            }
            return vCol;
        }
    }
}
