/*
 * Wraps one WmiMonitorColorCharacteristics instance from Root\WMI, mapping its properties by name
 * onto the wrapped ManagementObject. GetInstances connects to the chosen machine, selects every
 * instance of the class with an optional WQL condition, and wraps each result. The four
 * colour-point properties pass values through as plain objects, so callers must interpret their
 * runtime types.
 */
namespace MelvoTro.root.wmi
{
    #region Using Directives

    using MelvoTro.root.wmi;
    using System.Collections.Generic;
    using System.Management;


    #endregion

    public class WmiMonitorColorCharacteristics
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        /// <summary>
        /// No cast is applied, so the getter returns whatever object the indexer holds, including
        /// null.
        /// </summary>
        public object Blue
        {
            get => ManagementObject["Blue"];
            set => ManagementObject["Blue"] = value;
        }

        public object DefaultWhite
        {
            get => ManagementObject["DefaultWhite"];
            set => ManagementObject["DefaultWhite"] = value;
        }

        public object Green
        {
            get => ManagementObject["Green"];
            set => ManagementObject["Green"] = value;
        }

        /// <summary>
        /// The as string cast yields null for a missing value or for a value of any other type.
        /// </summary>
        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        public object Red
        {
            get => ManagementObject["Red"];
            set => ManagementObject["Red"] = value;
        }
        public WmiMonitorColorCharacteristics(ManagementObject obj) => ManagementObject = obj;
        public static IList<WmiMonitorColorCharacteristics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var vCol = new List<WmiMonitorColorCharacteristics>();

            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // A failed connection throws here and ends the method.
            scope.Connect();

            var tempQuery = "select * from WmiMonitorColorCharacteristics";
            if (!string.IsNullOrEmpty(filter))
            {
                tempQuery += " where " + filter;
            }

            var query = new ObjectQuery(tempQuery);

            // Timeout is connectTimeout minutes, twenty by default, and applies to the search; the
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
                vCol.Add(new WmiMonitorColorCharacteristics(instance));
            }
            return vCol;
        }
    }
}
