using System.Collections.Generic;
using System.Management;
using System;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_PerfFormattedData_Counters_XHCITransferRing provides the ManagementObject and strongly typed accessors to all formatted 
    /// performance counters related to the XHCI (eXtended Host Controller Interface) driver transfer rings.
    /// <para>You can find more information here: 
    /// https://msdn.microsoft.com/en-us/library/Aa394033
    /// </para>
    /// </summary>
    public class Win32_PerfFormattedData_Counters_XHCITransferRing
    {
        /// <summary>
        /// The ManagementObject object represents an instance of a managed object.
        /// https://msdn.microsoft.com/en-us/library/System.Management.ManagementObject
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// BytesPerSec property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt32? BytesPerSec
        {
            get { return ManagementObject["BytesPerSec"] as UInt32?; }
            set { ManagementObject["BytesPerSec"] = value; }
        }

        /// <summary>
        /// Caption property. 
        /// The value of the Caption property is a short textual description (one-line string) of the object. 
        /// The value of the Caption property is a short textual description of the object. 
        /// The maximum length of the name is 64 characters. This property represents the object name for the object in abbreviated form 
        /// and might not be unique on the system.
        /// This property is inherited from CIM_LogicalElement .
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Description property. A textual description of the object.
        /// This property is inherited from CIM_ManagedElement .
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// FailedTransferCount property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt32? FailedTransferCount
        {
            get { return ManagementObject["FailedTransferCount"] as UInt32?; }
            set { ManagementObject["FailedTransferCount"] = value; }
        }

        /// <summary>
        /// Frequency_Object property. 
        /// Timer frequency, in counts per second, supported by the target device. The timer supplies the clock signal for the Timestamp_Object.
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt64? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as UInt64?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Frequency_PerfTime property. 
        /// Internal timer frequency, in ticks per second, of the high-resolution performance counter. A high-resolution performance counter provides the maximum-resolution time interval measurement available for the platform.
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt64? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as UInt64?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Frequency_Sys100NS property. 
        /// Frequency of the system-clock counter, in counts per 100 nanoseconds.
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt64? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as UInt64?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        /// IsochTDFailuresPersec property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt32? IsochTDFailuresPersec
        {
            get { return ManagementObject["IsochTDFailuresPersec"] as UInt32?; }
            set { ManagementObject["IsochTDFailuresPersec"] = value; }
        }

        /// <summary>
        /// IsochTDPersec property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt32? IsochTDPersec
        {
            get { return ManagementObject["IsochTDPersec"] as UInt32?; }
            set { ManagementObject["IsochTDPersec"] = value; }
        }

        /// <summary>
        /// MissedServiceErrorCount property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt32? MissedServiceErrorCount
        {
            get { return ManagementObject["MissedServiceErrorCount"] as UInt32?; }
            set { ManagementObject["MissedServiceErrorCount"] = value; }
        }

        /// <summary>
        /// Name property. The Name property defines the label by which the object is known.
        /// When subclassed, the Name property can be overridden to be a Key property.
        /// This property is inherited from CIM_ManagedSystemElement .
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Timestamp_Object property. 
        /// System timestamp, in counts per object tick, of the current object timer counter. The performance counter's timer base is defined by the object's Frequency_Object.
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt64? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as UInt64?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Timestamp_PerfTime property. 
        /// System timestamp, in ticks, of the timer in units specified by Frequency_PerfTime.
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt64? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as UInt64?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// Timestamp_Sys100NS property. 
        /// System timestamp of the current system-clock counter in 100 nanosecond units.
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt64? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as UInt64?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        /// <summary>
        /// TransfersPersec property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt32? TransfersPersec
        {
            get { return ManagementObject["TransfersPersec"] as UInt32?; }
            set { ManagementObject["TransfersPersec"] = value; }
        }

        /// <summary>
        /// UnderrunOverruncount property. 
        /// https://msdn.microsoft.com/en-us/library/Aa394033 .
        /// You can find more information here: https://msdn.microsoft.com/en-us/library/Aa394033
        /// </summary>
        public UInt32? UnderrunOverruncount
        {
            get { return ManagementObject["UnderrunOverruncount"] as UInt32?; }
            set { ManagementObject["UnderrunOverruncount"] = value; }
        }

        /// <summary>
        /// Constructor: Win32_PerfFormattedData_Counters_XHCITransferRing
        /// </summary>
        public Win32_PerfFormattedData_Counters_XHCITransferRing(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// GetInstances provides an IList<Win32_PerfFormattedData_Counters_XHCITransferRing> for GUI scenarios requiring data binding
        /// <para>You can find more information here: 
        /// https://msdn.microsoft.com/en-us/library/Aa394033
        /// </para>
        /// </summary>

        public static IList<Win32_PerfFormattedData_Counters_XHCITransferRing> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_Counters_XHCITransferRing> results = new List<Win32_PerfFormattedData_Counters_XHCITransferRing>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string wmiQuery = "select * from Win32_PerfFormattedData_Counters_XHCITransferRing";
            if (!string.IsNullOrEmpty(filter)) { wmiQuery += " where " + filter; }
            ObjectQuery query = new ObjectQuery(wmiQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get()) { results.Add(new Win32_PerfFormattedData_Counters_XHCITransferRing(obj)); }
            return results;
        }
    }
}
