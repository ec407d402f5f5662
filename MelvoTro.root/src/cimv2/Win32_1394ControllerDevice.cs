/*
 * Wraps one WMI Win32_1394ControllerDevice object with typed properties for its references, access
 * state, negotiated width and speed, and reset counts. All of them are read from and written to
 * the held ManagementObject. GetInstances connects to root\cimv2 on the chosen machine, queries
 * the class with an optional where clause and wraps each result in order.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;
namespace MelvoTro.root.cimv2
{    public class Win32_1394ControllerDevice
    {
        /// <summary>
        /// Every property indexes this object, so it must be non-null before any property is used.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The as UInt32? cast yields a number only when the stored value is boxed as exactly
        /// UInt32. A null value or a value of another type reads as null.
        /// </summary>
        public UInt32? AccessState { get { return ManagementObject["AccessState"] as UInt32?; } set { ManagementObject["AccessState"] = value; } }
        public string Antecedent { get { return ManagementObject["Antecedent"] as string; } set { ManagementObject["Antecedent"] = value; } }
        public string Dependent { get { return ManagementObject["Dependent"] as string; } set { ManagementObject["Dependent"] = value; } }
        public UInt32? NegotiatedDataWidth { get { return ManagementObject["NegotiatedDataWidth"] as UInt32?; } set { ManagementObject["NegotiatedDataWidth"] = value; } }
        /// <summary>
        /// The same rule applies with UInt64: a value boxed as any other type reads as null.
        /// </summary>
        public UInt64? NegotiatedSpeed { get { return ManagementObject["NegotiatedSpeed"] as UInt64?; } set { ManagementObject["NegotiatedSpeed"] = value; } }
        public UInt32? NumberOfHardResets { get { return ManagementObject["NumberOfHardResets"] as UInt32?; } set { ManagementObject["NumberOfHardResets"] = value; } }
        public UInt32? NumberOfSoftResets { get { return ManagementObject["NumberOfSoftResets"] as UInt32?; } set { ManagementObject["NumberOfSoftResets"] = value; } }
        public Win32_1394ControllerDevice(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        /// <summary>
        /// Gets the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
         public static IList<Win32_1394ControllerDevice> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_1394ControllerDevice> Collection = new List<Win32_1394ControllerDevice>();

            ManagementScope WmiScope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            WmiScope.Connect();

            string query = "select * from Win32_1394ControllerDevice";
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            ObjectQuery oQuery = new ObjectQuery(query);

            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(WmiScope, oQuery);
            // TimeSpan takes hours, minutes and seconds, so connectTimeout is in minutes and 20
            // means 20 minutes.
            oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

           foreach (ManagementObject item in oSearcher.Get())
            {
                Collection.Add(new Win32_1394ControllerDevice(item));
            }

            // The list is empty when nothing matches.
            return Collection;
        }
    }}
