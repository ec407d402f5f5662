/*
 * Reads and writes the formatted operating-system performance counters held in one WMI instance,
 * and fetches such instances from root\cimv2 on a chosen machine. Every typed property indexes the
 * wrapped ManagementObject by its WMI property name and casts the boxed value to uint?, ulong? or
 * string. GetInstances connects, composes a WQL select with an optional condition, runs it inside
 * using blocks, and wraps each result. Those using blocks dispose the searcher and the result
 * collection when enumeration ends or throws.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    
    // Retrieves data from performance counters that are common to several system objects. This class represents performance information of the Microsoft Windows operating system and its components. Where possible, performance information is encapsulated according to functional components. The operating system provides information on the following counters: alignment fixups, context switches, exception dispatches, floating emulations, and system calls.
    public class Win32_PerfFormattedData_PerfOS_System
    {
        
        /// <summary>
        /// The one object every property reads through; setting it to null makes each later
        /// property access throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public uint? AlignmentFixupsPersec
        {
            get
            {
                // as uint? returns null if the property has no value or holds a value boxed as
                // anything but uint; it never throws on a type mismatch.
                return (ManagementObject["AlignmentFixupsPersec"] as uint?);
            }
            set
            {
                // The assignment changes only the local copy of the instance; nothing here sends
                // it back to WMI.
                ManagementObject["AlignmentFixupsPersec"] = value;
            }
        }
        
        public string Caption
        {
            get
            {
                return (ManagementObject["Caption"] as string);
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        
        public uint? ContextSwitchesPersec
        {
            get
            {
                return (ManagementObject["ContextSwitchesPersec"] as uint?);
            }
            set
            {
                ManagementObject["ContextSwitchesPersec"] = value;
            }
        }
        
        public string Description
        {
            get
            {
                return (ManagementObject["Description"] as string);
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        
        public uint? ExceptionDispatchesPersec
        {
            get
            {
                return (ManagementObject["ExceptionDispatchesPersec"] as uint?);
            }
            set
            {
                ManagementObject["ExceptionDispatchesPersec"] = value;
            }
        }
        
        public ulong? FileControlBytesPersec
        {
            get
            {
                // The byte counters here are read as ulong?, while the operation counters next to
                // them are uint?; each cast must match the boxed type exactly, or the getter
                // returns null.
                return (ManagementObject["FileControlBytesPersec"] as ulong?);
            }
            set
            {
                ManagementObject["FileControlBytesPersec"] = value;
            }
        }
        
        public uint? FileControlOperationsPersec
        {
            get
            {
                return (ManagementObject["FileControlOperationsPersec"] as uint?);
            }
            set
            {
                ManagementObject["FileControlOperationsPersec"] = value;
            }
        }
        
        public uint? FileDataOperationsPersec
        {
            get
            {
                return (ManagementObject["FileDataOperationsPersec"] as uint?);
            }
            set
            {
                ManagementObject["FileDataOperationsPersec"] = value;
            }
        }
        
        public ulong? FileReadBytesPersec
        {
            get
            {
                return (ManagementObject["FileReadBytesPersec"] as ulong?);
            }
            set
            {
                ManagementObject["FileReadBytesPersec"] = value;
            }
        }
        
        public uint? FileReadOperationsPersec
        {
            get
            {
                return (ManagementObject["FileReadOperationsPersec"] as uint?);
            }
            set
            {
                ManagementObject["FileReadOperationsPersec"] = value;
            }
        }
        
        public ulong? FileWriteBytesPersec
        {
            get
            {
                return (ManagementObject["FileWriteBytesPersec"] as ulong?);
            }
            set
            {
                ManagementObject["FileWriteBytesPersec"] = value;
            }
        }
        
        public uint? FileWriteOperationsPersec
        {
            get
            {
                return (ManagementObject["FileWriteOperationsPersec"] as uint?);
            }
            set
            {
                ManagementObject["FileWriteOperationsPersec"] = value;
            }
        }
        
        public uint? FloatingEmulationsPersec
        {
            get
            {
                return (ManagementObject["FloatingEmulationsPersec"] as uint?);
            }
            set
            {
                ManagementObject["FloatingEmulationsPersec"] = value;
            }
        }
        
        public ulong? Frequency_Object
        {
            get
            {
                return (ManagementObject["Frequency_Object"] as ulong?);
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }
        
        public ulong? Frequency_PerfTime
        {
            get
            {
                return (ManagementObject["Frequency_PerfTime"] as ulong?);
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public ulong? Frequency_Sys100NS
        {
            get
            {
                return (ManagementObject["Frequency_Sys100NS"] as ulong?);
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        public string Name
        {
            get
            {
                return (ManagementObject["Name"] as string);
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }
        
        public uint? PercentRegistryQuotaInUse
        {
            get
            {
                // Returned unchanged from WMI. This class does no range checks, so any bounds on
                // this value come from WMI and not from here.
                return (ManagementObject["PercentRegistryQuotaInUse"] as uint?);
            }
            set
            {
                ManagementObject["PercentRegistryQuotaInUse"] = value;
            }
        }
        
        public uint? Processes
        {
            get
            {
                // Processes and Threads are read as uint? like the per-second counters. A null
                // result can mean either a missing value or a different boxed type.
                return (ManagementObject["Processes"] as uint?);
            }
            set
            {
                ManagementObject["Processes"] = value;
            }
        }
        
        public uint? ProcessorQueueLength
        {
            get
            {
                return (ManagementObject["ProcessorQueueLength"] as uint?);
            }
            set
            {
                ManagementObject["ProcessorQueueLength"] = value;
            }
        }
        
        public uint? SystemCallsPersec
        {
            get
            {
                return (ManagementObject["SystemCallsPersec"] as uint?);
            }
            set
            {
                ManagementObject["SystemCallsPersec"] = value;
            }
        }
        
        public ulong? SystemUpTime
        {
            get
            {
                // SystemUpTime is one of the ulong? fields; reading it through as uint? would
                // always give null, so the cast type must stay as it is.
                return (ManagementObject["SystemUpTime"] as ulong?);
            }
            set
            {
                ManagementObject["SystemUpTime"] = value;
            }
        }
        
        public uint? Threads
        {
            get
            {
                return (ManagementObject["Threads"] as uint?);
            }
            set
            {
                ManagementObject["Threads"] = value;
            }
        }
        
        public ulong? Timestamp_Object
        {
            get
            {
                return (ManagementObject["Timestamp_Object"] as ulong?);
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public ulong? Timestamp_PerfTime
        {
            get
            {
                return (ManagementObject["Timestamp_PerfTime"] as ulong?);
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public ulong? Timestamp_Sys100NS
        {
            get
            {
                return (ManagementObject["Timestamp_Sys100NS"] as ulong?);
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// Assigns obj without validation; GetInstances supplies one object per query result.
        /// </summary>
        public Win32_PerfFormattedData_PerfOS_System(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a list of this object based on the specified filters.
        /// </summary>
        public static IList<Win32_PerfFormattedData_PerfOS_System> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_PerfFormattedData_PerfOS_System> results = new List<Win32_PerfFormattedData_PerfOS_System>();

            // The default "." gives \\.\root\cimv2, the local machine; any other computerName is
            // placed between the leading backslashes and the namespace.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // An unreachable host or refused access throws from Connect, before the query string
            // exists.
            scope.Connect();
            string filterstring = "select * from Win32_PerfFormattedData_PerfOS_System";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text becomes the WQL condition as is: "Name = 'x'" gives "select *
                // from Win32_PerfFormattedData_PerfOS_System where Name = 'x'". The caller owns
                // its syntax and quoting, and a null or empty filter selects all instances.
                filterstring += " where " + filter;
            }


            var query = new ObjectQuery(filterstring);
            // The using block disposes the searcher when the block exits, whether the loop
            // finishes or an exception escapes.
            using (var searcher = new ManagementObjectSearcher(scope,query))
            {
                // connectTimeout is the minutes field of the TimeSpan, so the default 20 becomes
                // twenty minutes. It bounds the search and not the Connect call that has already
                // finished.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The collection from Get is disposed by this inner block before the searcher is.
                // The wrapped objects added to results stay referenced and remain usable after
                // both blocks end.
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        results.Add(new Win32_PerfFormattedData_PerfOS_System(obj));
                    }
                }
            }

            // If no instance matches, the list is empty, not null.
            return results;
        }
    }
}
