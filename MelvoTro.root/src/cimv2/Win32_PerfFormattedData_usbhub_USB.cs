namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the Win32_PerfFormattedData_usbhub_USB WMI class
    /// </summary>
    public class Win32_PerfFormattedData_usbhub_USB {
        /// <summary>
        /// Management Object associated with this instance of the WMI Class
        /// </summary>
        public ManagementObject ManagementObject {get;set;}
        /// <summary>
        /// Corresponds to the WMI class property
        /// "AvgBytesPerTransfer"
        /// </summary>
        public ulong? AvgBytesPerTransfer
        {
            get { return ManagementObject["AvgBytesPerTransfer"] as ulong?; }
            set { ManagementObject["AvgBytesPerTransfer"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "AvgmslatencyforISOtransfers"
        /// </summary>
        public ulong? AvgmslatencyforISOtransfers
        {
            get { return ManagementObject["AvgmslatencyforISOtransfers"] as ulong?; }
            set { ManagementObject["AvgmslatencyforISOtransfers"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "BulkBytesPerSec"
        /// </summary>
        public uint? BulkBytesPerSec
        {
            get { return ManagementObject["BulkBytesPerSec"] as uint?; }
            set { ManagementObject["BulkBytesPerSec"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Caption"
        /// </summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ControlDataBytesPerSec"
        /// </summary>
        public uint? ControlDataBytesPerSec
        {
            get { return ManagementObject["ControlDataBytesPerSec"] as uint?; }
            set { ManagementObject["ControlDataBytesPerSec"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ControllerPCIInterruptsPerSec"
        /// </summary>
        public uint? ControllerPCIInterruptsPerSec
        {
            get { return ManagementObject["ControllerPCIInterruptsPerSec"] as uint?; }
            set { ManagementObject["ControllerPCIInterruptsPerSec"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "ControllerWorkSignalsPerSec"
        /// </summary>
        public uint? ControllerWorkSignalsPerSec
        {
            get { return ManagementObject["ControllerWorkSignalsPerSec"] as uint?; }
            set { ManagementObject["ControllerWorkSignalsPerSec"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Description"
        /// </summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Frequency_Object"
        /// </summary>
        public ulong? Frequency_Object
        {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Frequency_PerfTime"
        /// </summary>
        public ulong? Frequency_PerfTime
        {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Frequency_Sys100NS"
        /// </summary>
        public ulong? Frequency_Sys100NS
        {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "HostControllerAsyncCacheFlushCount"
        /// </summary>
        public uint? HostControllerAsyncCacheFlushCount
        {
            get { return ManagementObject["HostControllerAsyncCacheFlushCount"] as uint?; }
            set { ManagementObject["HostControllerAsyncCacheFlushCount"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "HostControllerAsyncIdle"
        /// </summary>
        public uint? HostControllerAsyncIdle
        {
            get { return ManagementObject["HostControllerAsyncIdle"] as uint?; }
            set { ManagementObject["HostControllerAsyncIdle"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "HostControllerIdle"
        /// </summary>
        public uint? HostControllerIdle
        {
            get { return ManagementObject["HostControllerIdle"] as uint?; }
            set { ManagementObject["HostControllerIdle"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "HostControllerPeriodicCacheFlushCount"
        /// </summary>
        public uint? HostControllerPeriodicCacheFlushCount
        {
            get { return ManagementObject["HostControllerPeriodicCacheFlushCount"] as uint?; }
            set { ManagementObject["HostControllerPeriodicCacheFlushCount"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "HostControllerPeriodicIdle"
        /// </summary>
        public uint? HostControllerPeriodicIdle
        {
            get { return ManagementObject["HostControllerPeriodicIdle"] as uint?; }
            set { ManagementObject["HostControllerPeriodicIdle"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "InterruptBytesPerSec"
        /// </summary>
        public uint? InterruptBytesPerSec
        {
            get { return ManagementObject["InterruptBytesPerSec"] as uint?; }
            set { ManagementObject["InterruptBytesPerSec"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "IsochronousBytesPerSec"
        /// </summary>
        public uint? IsochronousBytesPerSec
        {
            get { return ManagementObject["IsochronousBytesPerSec"] as uint?; }
            set { ManagementObject["IsochronousBytesPerSec"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "IsoPacketErrorsPerSec"
        /// </summary>
        public uint? IsoPacketErrorsPerSec
        {
            get { return ManagementObject["IsoPacketErrorsPerSec"] as uint?; }
            set { ManagementObject["IsoPacketErrorsPerSec"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Name"
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "PercentTotalBandwidthUsedforInterrupt"
        /// </summary>
        public uint? PercentTotalBandwidthUsedforInterrupt
        {
            get { return ManagementObject["PercentTotalBandwidthUsedforInterrupt"] as uint?; }
            set { ManagementObject["PercentTotalBandwidthUsedforInterrupt"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "PercentTotalBandwidthUsedforIso"
        /// </summary>
        public uint? PercentTotalBandwidthUsedforIso
        {
            get { return ManagementObject["PercentTotalBandwidthUsedforIso"] as uint?; }
            set { ManagementObject["PercentTotalBandwidthUsedforIso"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Timestamp_Object"
        /// </summary>
        public ulong? Timestamp_Object
        {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Timestamp_PerfTime"
        /// </summary>
        public ulong? Timestamp_PerfTime
        {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "Timestamp_Sys100NS"
        /// </summary>
        public ulong? Timestamp_Sys100NS
        {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        /// <summary>
        /// Corresponds to the WMI class property
        /// "TransferErrorsPerSec"
        /// </summary>
        public uint? TransferErrorsPerSec
        {
            get { return ManagementObject["TransferErrorsPerSec"] as uint?; }
            set { ManagementObject["TransferErrorsPerSec"] = value; }
        }

        /// <summary>
        /// Constructor to assign the management object to a new Instance of the class
        /// </summary>
        public Win32_PerfFormattedData_usbhub_USB(ManagementObject obj)
        {
            ManagementObject = obj;
        }        

        /// <summary>
        ///  Returns a list containing all instances of this class in the given scope.
        /// </summary>
        public static IList<Win32_PerfFormattedData_usbhub_USB> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_PerfFormattedData_usbhub_USB>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var selectQuery = "select * from Win32_PerfFormattedData_usbhub_USB";
            if (!string.IsNullOrEmpty(filter))
            {
                selectQuery += " where " + filter;
            }

            var query = new ObjectQuery(selectQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var queryCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in queryCollection)
                    {
                        list.Add(new Win32_PerfFormattedData_usbhub_USB(obj));
                    }
                }
            }

            return list;
        }
    
    }
}
