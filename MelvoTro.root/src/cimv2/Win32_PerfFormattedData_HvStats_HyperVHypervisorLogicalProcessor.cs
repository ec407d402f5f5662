namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.ComponentModel;

    /// <summary>
    ///     Class to retrieve Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor
    /// </summary>
    public class Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor
    {
        /// <summary>
        ///     Creates an instance of the Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor class.
        /// </summary>
        /// <param name="obj">The System.Management.ManagementObject that refers to an instance of the class.</param>
        public Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        ///     The System.Management.ManagementObject that refers to an instance of the class.
        /// </summary>
        public ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        ///     Rate of transitions into and out of C1 state.
        /// </summary>
        public ulong? C1TransitionsPersec
        {
            get
            {
                return ManagementObject["C1TransitionsPersec"] as ulong?;
            }
            set
            {
                ManagementObject["C1TransitionsPersec"] = value;
            }
        }

        /// <summary>
        ///     Rate of transitions into and out of C2 state.
        /// </summary>
        public ulong? C2TransitionsPersec
        {
            get
            {
                return ManagementObject["C2TransitionsPersec"] as ulong?;
            }
            set
            {
                ManagementObject["C2TransitionsPersec"] = value;
            }
        }

        /// <summary>
        ///     Rate of transitions into and out of C3 state.
        /// </summary>
        public ulong? C3TransitionsPersec
        {
            get
            {
                return ManagementObject["C3TransitionsPersec"] as ulong?;
            }
            set
            {
                ManagementObject["C3TransitionsPersec"] = value;
            }
        }

        /// <summary>
        ///     The caption of the object. This property is inherited from CIM_PerfRawData.
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        ///     Rate of context switches.
        /// </summary>
        public ulong? ContextSwitchesPersec
        {
            get
            {
                return ManagementObject["ContextSwitchesPersec"] as ulong?;
            }
            set
            {
                ManagementObject["ContextSwitchesPersec"] = value;
            }
        }

        /// <summary>
        ///     The description of the object. This property is inherited from CIM_PerfRawData.
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        ///     The actual observed frequency in Hertz while this processor was executing guest code.
        /// </summary>
        public ulong? Frequency
        {
            get
            {
                return ManagementObject["Frequency"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency"] = value;
            }
        }

        /// <summary>
        ///     The Frequency_Object property indicates the frequency of the object. This is a 64-bit integer. The frequency is measured in ticks per second. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }

        /// <summary>
        ///     The frequency of the queried performance counter_\_reference time in this instance. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }

        /// <summary>
        ///     The frequency of the queried performance counter_\_100 nanoseconds in this instance. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }

        /// <summary>
        ///     Rate of hardware interrupts.
        /// </summary>
        public ulong? HardwareInterruptsPersec
        {
            get
            {
                return ManagementObject["HardwareInterruptsPersec"] as ulong?;
            }
            set
            {
                ManagementObject["HardwareInterruptsPersec"] = value;
            }
        }

        /// <summary>
        ///     Rate of inter-processor interrupts.
        /// </summary>
        public ulong? InterProcessorInterruptsPersec
        {
            get
            {
                return ManagementObject["InterProcessorInterruptsPersec"] as ulong?;
            }
            set
            {
                ManagementObject["InterProcessorInterruptsPersec"] = value;
            }
        }

        /// <summary>
        ///     Rate of inter-processor interrupts sent to other processors.
        /// </summary>
        public ulong? InterProcessorInterruptsSentPersec
        {
            get
            {
                return ManagementObject["InterProcessorInterruptsSentPersec"] as ulong?;
            }
            set
            {
                ManagementObject["InterProcessorInterruptsSentPersec"] = value;
            }
        }

        /// <summary>
        ///     Cost of entering / exiting the idle state, in nanoseconds per second.
        /// </summary>
        public ulong? MonitorTransitionCost
        {
            get
            {
                return ManagementObject["MonitorTransitionCost"] as ulong?;
            }
            set
            {
                ManagementObject["MonitorTransitionCost"] = value;
            }
        }

        /// <summary>
        ///     The name of the object. The class uses this value as key to uniquely identify the instance of the Hyper-V object. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        ///     0: Unparked / 1: Parked.
        /// </summary>
        public ulong? ParkingStatus
        {
            get
            {
                return ManagementObject["ParkingStatus"] as ulong?;
            }
            set
            {
                ManagementObject["ParkingStatus"] = value;
            }
        }

        /// <summary>
        ///     Percentage of time spent in the C1 power state.
        /// </summary>
        public ulong? PercentC1Time
        {
            get
            {
                return ManagementObject["PercentC1Time"] as ulong?;
            }
            set
            {
                ManagementObject["PercentC1Time"] = value;
            }
        }

        /// <summary>
        ///     Percentage of time spent in the C2 power state.
        /// </summary>
        public ulong? PercentC2Time
        {
            get
            {
                return ManagementObject["PercentC2Time"] as ulong?;
            }
            set
            {
                ManagementObject["PercentC2Time"] = value;
            }
        }

        /// <summary>
        ///     Percentage of time spent in the C3 power state.
        /// </summary>
        public ulong? PercentC3Time
        {
            get
            {
                return ManagementObject["PercentC3Time"] as ulong?;
            }
            set
            {
                ManagementObject["PercentC3Time"] = value;
            }
        }

        /// <summary>
        ///     Percentage of time spent by the processor in guest code.
        /// </summary>
        public ulong? PercentGuestRunTime
        {
            get
            {
                return ManagementObject["PercentGuestRunTime"] as ulong?;
            }
            set
            {
                ManagementObject["PercentGuestRunTime"] = value;
            }
        }

        /// <summary>
        ///     Percentage of time spent by the processor in the hypervisor code.
        /// </summary>
        public ulong? PercentHypervisorRunTime
        {
            get
            {
                return ManagementObject["PercentHypervisorRunTime"] as ulong?;
            }
            set
            {
                ManagementObject["PercentHypervisorRunTime"] = value;
            }
        }

        /// <summary>
        ///     Percentage of time spent by the processor in the idle thread.
        /// </summary>
        public ulong? PercentIdleTime
        {
            get
            {
                return ManagementObject["PercentIdleTime"] as ulong?;
            }
            set
            {
                ManagementObject["PercentIdleTime"] = value;
            }
        }

        /// <summary>
        ///     Percentage of the maximum frequency that this processor is supposed to be able to use at the moment.
        /// </summary>
        public ulong? PercentofMaxFrequency
        {
            get
            {
                return ManagementObject["PercentofMaxFrequency"] as ulong?;
            }
            set
            {
                ManagementObject["PercentofMaxFrequency"] = value;
            }
        }

        /// <summary>
        ///     Percentage of time spent by the processor in guest and hypervisor code.
        /// </summary>
        public ulong? PercentTotalRunTime
        {
            get
            {
                return ManagementObject["PercentTotalRunTime"] as ulong?;
            }
            set
            {
                ManagementObject["PercentTotalRunTime"] = value;
            }
        }

        /// <summary>
        ///     Reasons for this processor state. This is a bitmask.
        /// </summary>
        public ulong? ProcessorStateFlags
        {
            get
            {
                return ManagementObject["ProcessorStateFlags"] as ulong?;
            }
            set
            {
                ManagementObject["ProcessorStateFlags"] = value;
            }
        }

        /// <summary>
        ///     Mapping to the VpIndex of the Root Partition that owns this logical processor.
        /// </summary>
        public ulong? RootVpIndex
        {
            get
            {
                return ManagementObject["RootVpIndex"] as ulong?;
            }
            set
            {
                ManagementObject["RootVpIndex"] = value;
            }
        }

        /// <summary>
        ///     Rate of scheduler interrupts.
        /// </summary>
        public ulong? SchedulerInterruptsPersec
        {
            get
            {
                return ManagementObject["SchedulerInterruptsPersec"] as ulong?;
            }
            set
            {
                ManagementObject["SchedulerInterruptsPersec"] = value;
            }
        }

        /// <summary>
        ///     Rate of timer interrupts.
        /// </summary>
        public ulong? TimerInterruptsPersec
        {
            get
            {
                return ManagementObject["TimerInterruptsPersec"] as ulong?;
            }
            set
            {
                ManagementObject["TimerInterruptsPersec"] = value;
            }
        }

        /// <summary>
        ///     The Timestamp_Object property indicates the time when the Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor object data was collected. It is specified as the elapsed time in 100-nanosecond intervals since January 1, 1601 that is, January 1, 1601 is stored as 0. This roll-over time for this value is more than 50,000 years. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }

        /// <summary>
        ///     The high precision time of day timestamp_\_in reference time (1 tick is 100 nanoseconds) of when the queried performance counter's raw data is captured. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }

        /// <summary>
        ///     The timestamp_\_in 100 nanosecond time of when the queried performance counter's raw data is captured. This is a 64-bit integer. This property is inherited from CIM_PerfRawData".
        /// </summary>
        public ulong? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }

        /// <summary>
        ///     Rate of combined hardware, inter-processor and scheduler interrupts.
        /// </summary>
        public ulong? TotalInterruptsPersec
        {
            get
            {
                return ManagementObject["TotalInterruptsPersec"] as ulong?;
            }
            set
            {
                ManagementObject["TotalInterruptsPersec"] = value;
            }
        }
        /// <summary>
        ///     Retrieves a collection of Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor instances from the root\cimv2 namespace.
        /// </summary>
        /// <param name="computerName">The name for the computer. If not specified then it will use the current computer.</param>
        /// <param name="filter">The WMI filter to pass to WMI to reduce the amount of data returned.</param>
        /// <param name="connectTimeout">The timeout in minutes to set on the query options.</param>
        /// <returns>The collection of Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor instances.</returns>
        public static IList<Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor> collection = new List<Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor>();

            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query = "select * from Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor";
            if (!string.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        collection.Add(new Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor(obj));
                    }
                }
            }

            return collection;
        }
    }
}
