using System.Collections.Generic;
using System.Management;
using System;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_PerfRawData_Counters_XHCIInterrupter provides the ManagementObject and strongly typed accessors to all raw 
    /// performance counters related to the XHCI (eXtended Host Controller Interface) driver interrupters.
    /// <para>You can find more information here: 
    /// https://msdn.microsoft.com/en-us/library/Aa394388
    /// </para>
    /// </summary>
    public class Win32_PerfRawData_Counters_XHCIInterrupter
    {
        /// <summary>
        /// The ManagementObject object represents an instance of a managed object.
        /// https://msdn.microsoft.com/en-us/library/System.Management.ManagementObject
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Caption property. 
        /// The value of the Caption property is a short textual description (one-line string) of the object. 
        /// The value of the Caption property is a short textual description of the object. 
        /// The maximum length of the name is 64 characters. This property represents the object name for the object in abbreviated form 
        /// and might not be unique on the system.
        /// This property is inherited from CIM_LogicalElement .
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Description property. A textual description of the object.
        /// This property is inherited from CIM_ManagedElement .
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// DpcRequeueCount property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt32? DpcRequeueCount
        {
            get { return ManagementObject["DpcRequeueCount"] as UInt32?; }
            set { ManagementObject["DpcRequeueCount"] = value; }
        }

        /// <summary>
        /// DPCsPersec property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt32? DPCsPersec
        {
            get { return ManagementObject["DPCsPersec"] as UInt32?; }
            set { ManagementObject["DPCsPersec"] = value; }
        }

        /// <summary>
        /// EventRingFullCount property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt32? EventRingFullCount
        {
            get { return ManagementObject["EventRingFullCount"] as UInt32?; }
            set { ManagementObject["EventRingFullCount"] = value; }
        }

        /// <summary>
        /// EventsprocessedDPC property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt64? EventsprocessedDPC
        {
            get { return ManagementObject["EventsprocessedDPC"] as UInt64?; }
            set { ManagementObject["EventsprocessedDPC"] = value; }
        }

        /// <summary>
        /// EventsprocessedDPC_Base property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt32? EventsprocessedDPC_Base
        {
            get { return ManagementObject["EventsprocessedDPC_Base"] as UInt32?; }
            set { ManagementObject["EventsprocessedDPC_Base"] = value; }
        }

        /// <summary>
        /// Frequency_Object property. 
        /// Timer frequency, in counts per second, supported by the target device. The timer supplies the clock signal for the Timestamp_Object.
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Frequency_PerfTime property. 
        /// Internal timer frequency, in ticks per second, of the high-resolution performance counter. A high-resolution performance counter provides the maximum-resolution time interval measurement available for the platform.
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Frequency_Sys100NS property. 
        /// Frequency of the system-clock counter, in counts per 100 nanoseconds.
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        /// InterruptsPersec property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt32? InterruptsPersec
        {
            get { return ManagementObject["InterruptsPersec"] as UInt32?; }
            set { ManagementObject["InterruptsPersec"] = value; }
        }

        /// <summary>
        /// Name property. The Name property defines the label by which the object is known.
        /// When subclassed, the Name property can be overridden to be a Key property.
        /// This property is inherited from CIM_ManagedSystemElement .
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Timestamp_Object property. 
        /// System timestamp, in counts per object tick, of the current object timer counter. The performance counter's timer base is defined by the object's Frequency_Object.
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Timestamp_PerfTime property. 
        /// System timestamp, in ticks, of the timer in units specified by Frequency_PerfTime.
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// Timestamp_Sys100NS property. 
        /// System timestamp of the current system-clock counter in 100 nanosecond units.
        /// https://msdn.microsoft.com/en-us/library/Aa394388 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394388
        /// </summary>
        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        /// <summary>
        /// Constructor: Win32_PerfRawData_Counters_XHCIInterrupter
        /// </summary>
        public Win32_PerfRawData_Counters_XHCIInterrupter(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// GetInstances provides an IList<Win32_PerfRawData_Counters_XHCIInterrupter> for GUI scenarios requiring data binding
        /// <para>You can find more information here: 
        /// https://msdn.microsoft.com/en-us/library/Aa394388
        /// </para>
        /// </summary>

        public static IList<Win32_PerfRawData_Counters_XHCIInterrupter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfRawData_Counters_XHCIInterrupter> results = new List<Win32_PerfRawData_Counters_XHCIInterrupter>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string wmiQuery = "select * from Win32_PerfRawData_Counters_XHCIInterrupter";
            if (!string.IsNullOrEmpty(filter)) { wmiQuery += " where " + filter; }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection) { results.Add(new Win32_PerfRawData_Counters_XHCIInterrupter(obj)); }
                }
            }
            return results;
        }
    }
}
