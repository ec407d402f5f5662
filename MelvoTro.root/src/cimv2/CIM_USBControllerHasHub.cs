using System;
using System.Management;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
    public class CIM_USBControllerHasHub
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Values of <VALUE>0</VALUE> and <VALUE>1</VALUE> 
        /// (indicating that general access to the device is <VALUE>Enabled</VALUE> or <VALUE>Disabled</VALUE>, respectively) 
        /// are deprecated.
        /// </summary>
        public uint? AccessState
        {
            get { object v = this.ManagementObject["AccessState"]; return v == null ? (uint?)null : Convert.ToUInt32(v); }
            set { this.ManagementObject["AccessState"] = value; }
        }

        /// <summary>
        /// Reference to the device.
        /// </summary>
        public string Antecedent
        {
            get { return this.ManagementObject["Antecedent"] as string; }
            set { this.ManagementObject["Antecedent"] = value; }
        }

        /// <summary>
        /// Reference to the Logical Device that is connected to the <PROPERTY>Antecedent</PROPERTY> LogicalDevice.
        /// </summary>
        public string Dependent
        {
            get { return this.ManagementObject["Dependent"] as string; }
            set { this.ManagementObject["Dependent"] = value; }
        }

        /// <summary>
        /// Negotiated width of the interface in bits per second.
        /// </summary>
        public uint? NegotiatedDataWidth
        {
            get { return this.ManagementObject["NegotiatedDataWidth"] as uint?; }
            set { this.ManagementObject["NegotiatedDataWidth"] = value; }
        }

        /// <summary>
        /// Negotiated speed that the interface is using for data transmission, in bits per second. <p>Negotiated speed refers to the bandwidth drawn from a controller by a logical device or one of its components, such as an interface or a core.</p>
        /// </summary>
        public ulong? NegotiatedSpeed
        {
            get { return this.ManagementObject["NegotiatedSpeed"] as ulong?; }
            set { this.ManagementObject["NegotiatedSpeed"] = value; }
        }

        /// <summary>
        /// Number of times that the logical device has been reset manually.
        /// </summary>
        public uint? NumberOfHardResets
        {
            get { return this.ManagementObject["NumberOfHardResets"] as uint?; }
            set { this.ManagementObject["NumberOfHardResets"] = value; }
        }

        /// <summary>
        /// Number of times that the logical device has been reset by shutting down all power; saving the configuration 
        /// in memory; powering up; and restoring the configuration. This does not include a reset triggered by starting 
        /// a system. 
        /// </summary>
        public uint? NumberOfSoftResets
        {
            get { return this.ManagementObject["NumberOfSoftResets"] as uint?; }
            set { this.ManagementObject["NumberOfSoftResets"] = value; }
        }

        public CIM_USBControllerHasHub(ManagementObject obj) { ManagementObject = obj; }

        public static IList<CIM_USBControllerHasHub> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<CIM_USBControllerHasHub> deviceConnectionList = new List<CIM_USBControllerHasHub>();

            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();

            string queryString = "select * from CIM_USBControllerHasHub";
            if (!string.IsNullOrEmpty(filter)) { queryString += " where " + filter; }

            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject queryObj in results)
                    {
                        deviceConnectionList.Add(new CIM_USBControllerHasHub(queryObj));
                    }
                }
            }

            return deviceConnectionList;
        }

    }
}
