/*
 * Wraps one WmiMonitorBasicDisplayParams instance from Root\WMI, reading and writing its
 * properties by name on the wrapped ManagementObject. GetInstances connects to the given machine,
 * selects every instance of the class with an optional WQL condition, and wraps each result. The
 * searcher here is not in a using block, so neither it nor its result collection is disposed
 * explicitly.
 */
namespace MelvoTro.root.wmi
{
    #region Using Directives

    using MelvoTro.root.wmi;
    using System.Collections.Generic;
    using System.Management;


    #endregion

    public class WmiMonitorBasicDisplayParams
    {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active
        {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }

        public byte? DisplayTransferCharacteristic
        {
            get => ManagementObject["DisplayTransferCharacteristic"] as byte?;
            set => ManagementObject["DisplayTransferCharacteristic"] = value;
        }

        public string InstanceName
        {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }

        /// <summary>
        /// The cast gives null for a missing value and also for a value boxed as any type other
        /// than byte.
        /// </summary>
        public byte? MaxHorizontalImageSize
        {
            get => ManagementObject["MaxHorizontalImageSize"] as byte?;
            set => ManagementObject["MaxHorizontalImageSize"] = value;
        }

        public byte? MaxVerticalImageSize
        {
            get => ManagementObject["MaxVerticalImageSize"] as byte?;
            set => ManagementObject["MaxVerticalImageSize"] = value;
        }

        /// <summary>
        /// Returned as the raw object with no cast, so callers must check its runtime type
        /// themselves.
        /// </summary>
        public object SupportedDisplayFeatures
        {
            get => ManagementObject["SupportedDisplayFeatures"];
            set => ManagementObject["SupportedDisplayFeatures"] = value;
        }

        public byte? VideoInputType
        {
            get => ManagementObject["VideoInputType"] as byte?;
            set => ManagementObject["VideoInputType"] = value;
        }
        public WmiMonitorBasicDisplayParams(ManagementObject obj) => ManagementObject = obj;
        public static IList<WmiMonitorBasicDisplayParams> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var vCol = new List<WmiMonitorBasicDisplayParams>();

            // The default computerName "." yields \\.\Root\WMI, the local machine.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            var tempQuery = "select * from WmiMonitorBasicDisplayParams";
            // The filter text is added unchanged after " where ", so it must be a valid WQL
            // condition.
            if (!string.IsNullOrEmpty(filter))
            {
                tempQuery += " where " + filter;
            }

            var query = new ObjectQuery(tempQuery);

            // The timeout is connectTimeout minutes, for example twenty minutes by default, and
            // governs the search rather than Connect.
            var searcher = new ManagementObjectSearcher(scope, query)
            {
                Options =
                {
                    Timeout = new System.TimeSpan(0, connectTimeout, 0),
                },
            };
            // Get runs the query here; the loop adds one wrapper per result, so no matches leave
            // the list empty.
            foreach (ManagementObject instance in searcher.Get())
            {
                vCol.Add(new WmiMonitorBasicDisplayParams(instance));
            }
            return vCol;
        }
    }
}
