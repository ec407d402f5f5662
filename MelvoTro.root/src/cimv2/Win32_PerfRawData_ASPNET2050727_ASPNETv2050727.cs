/*
 * Reads raw ASP.NET counter values from the WMI class
 * Win32_PerfRawData_ASPNET2050727_ASPNETv2050727 in root\cimv2. It follows the same structure and
 * query path as the formatted-data class beside it. GetInstances opens a scope on the target
 * machine, queries the class with an optional where clause and returns one wrapper per result.
 * Every property is a live read or write on the wrapped ManagementObject, which is the instance's
 * only state. The raw values come with Frequency_* and Timestamp_* fields that a caller can
 * combine across two samples to derive rates; no code here does that arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// The string literal in each accessor, not the C# property name, decides which WMI property is
    /// touched. The literal must match the WMI property name exactly, or that accessor stops
    /// working.
    /// </summary>
    public class Win32_PerfRawData_ASPNET2050727_ASPNETv2050727
    {
        /// <summary>
        /// All accessors read through this one reference. Replacing it switches the whole wrapper
        /// to another instance. Setting it to null makes every property throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? ApplicationRestarts
        {
            get
            {
                // The `as uint?` conversion gives null when the WMI value is null and also when it
                // is boxed as any type other than uint. Callers cannot tell these two cases apart
                // from the result alone.
                return ManagementObject["ApplicationRestarts"] as uint?;
            }
            set
            {
                // The assignment updates only the local copy of the object, and no method here
                // calls Put, so nothing is written back to the queried machine. A null value
                // clears the property in that local copy.
                ManagementObject["ApplicationRestarts"] = value;
            }
        }

        public uint? ApplicationsRunning
        {
            get
            {
                return ManagementObject["ApplicationsRunning"] as uint?;
            }
            set
            {
                ManagementObject["ApplicationsRunning"] = value;
            }
        }

        public uint? AuditFailureEventsRaised
        {
            get
            {
                return ManagementObject["AuditFailureEventsRaised"] as uint?;
            }
            set
            {
                ManagementObject["AuditFailureEventsRaised"] = value;
            }
        }

        public uint? AuditSuccessEventsRaised
        {
            get
            {
                return ManagementObject["AuditSuccessEventsRaised"] as uint?;
            }
            set
            {
                ManagementObject["AuditSuccessEventsRaised"] = value;
            }
        }

        public string Caption
        {
            get
            {
                // A value that is not a string comes back as null through `as string` rather than
                // raising an exception.
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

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

        public uint? ErrorEventsRaised
        {
            get
            {
                return ManagementObject["ErrorEventsRaised"] as uint?;
            }
            set
            {
                ManagementObject["ErrorEventsRaised"] = value;
            }
        }

        public ulong? Frequency_Object
        {
            get
            {
                // The 64-bit Frequency_* and Timestamp_* fields must be read as ulong?, because
                // `as` matches only the exact boxed type. Reading them as a narrower nullable
                // would always give null.
                return ManagementObject["Frequency_Object"] as ulong?;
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
                return ManagementObject["Frequency_PerfTime"] as ulong?;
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
                return ManagementObject["Frequency_Sys100NS"] as ulong?;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }

        public uint? InfrastructureErrorEventsRaised
        {
            get
            {
                return ManagementObject["InfrastructureErrorEventsRaised"] as uint?;
            }
            set
            {
                ManagementObject["InfrastructureErrorEventsRaised"] = value;
            }
        }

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

        public uint? RequestErrorEventsRaised
        {
            get
            {
                return ManagementObject["RequestErrorEventsRaised"] as uint?;
            }
            set
            {
                ManagementObject["RequestErrorEventsRaised"] = value;
            }
        }

        public uint? RequestExecutionTime
        {
            get
            {
                return ManagementObject["RequestExecutionTime"] as uint?;
            }
            set
            {
                ManagementObject["RequestExecutionTime"] = value;
            }
        }

        public uint? RequestsCurrent
        {
            get
            {
                return ManagementObject["RequestsCurrent"] as uint?;
            }
            set
            {
                ManagementObject["RequestsCurrent"] = value;
            }
        }

        public uint? RequestsDisconnected
        {
            get
            {
                return ManagementObject["RequestsDisconnected"] as uint?;
            }
            set
            {
                ManagementObject["RequestsDisconnected"] = value;
            }
        }

        public uint? RequestsQueued
        {
            get
            {
                return ManagementObject["RequestsQueued"] as uint?;
            }
            set
            {
                ManagementObject["RequestsQueued"] = value;
            }
        }

        public uint? RequestsRejected
        {
            get
            {
                return ManagementObject["RequestsRejected"] as uint?;
            }
            set
            {
                ManagementObject["RequestsRejected"] = value;
            }
        }

        public uint? RequestWaitTime
        {
            get
            {
                return ManagementObject["RequestWaitTime"] as uint?;
            }
            set
            {
                ManagementObject["RequestWaitTime"] = value;
            }
        }

        public uint? StateServerSessionsAbandoned
        {
            get
            {
                return ManagementObject["StateServerSessionsAbandoned"] as uint?;
            }
            set
            {
                ManagementObject["StateServerSessionsAbandoned"] = value;
            }
        }

        public uint? StateServerSessionsActive
        {
            get
            {
                return ManagementObject["StateServerSessionsActive"] as uint?;
            }
            set
            {
                ManagementObject["StateServerSessionsActive"] = value;
            }
        }

        public uint? StateServerSessionsTimedOut
        {
            get
            {
                return ManagementObject["StateServerSessionsTimedOut"] as uint?;
            }
            set
            {
                ManagementObject["StateServerSessionsTimedOut"] = value;
            }
        }

        public uint? StateServerSessionsTotal
        {
            get
            {
                return ManagementObject["StateServerSessionsTotal"] as uint?;
            }
            set
            {
                ManagementObject["StateServerSessionsTotal"] = value;
            }
        }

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

        public uint? WorkerProcessesRunning
        {
            get
            {
                return ManagementObject["WorkerProcessesRunning"] as uint?;
            }
            set
            {
                ManagementObject["WorkerProcessesRunning"] = value;
            }
        }

        public uint? WorkerProcessRestarts
        {
            get
            {
                return ManagementObject["WorkerProcessRestarts"] as uint?;
            }
            set
            {
                ManagementObject["WorkerProcessRestarts"] = value;
            }
        }

        /// <summary>
        /// The constructor does not validate its argument, so a null object surfaces only when a
        /// property is first read or written.
        /// </summary>
        public Win32_PerfRawData_ASPNET2050727_ASPNETv2050727(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// The default computerName "." queries the local machine. The filter is the text that
        /// follows where, and connectTimeout is a number of minutes. The method returns a fresh
        /// list, which is empty when nothing matches. Failures from System.Management are not
        /// caught, so they reach the caller and discard any results gathered so far.
        /// </summary>
        public static IList<Win32_PerfRawData_ASPNET2050727_ASPNETv2050727> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_PerfRawData_ASPNET2050727_ASPNETv2050727>();

            // The path is built by string concatenation. For computerName "host2" it becomes
            // \\host2\root\cimv2; nothing validates the name first.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The explicit Connect raises connection and access errors before the searcher is
            // created.
            scope.Connect();
            
            var query = @"select * from Win32_PerfRawData_ASPNET2050727_ASPNETv2050727";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is concatenated without escaping. For "Name='X'" the final text is
                // select * from Win32_PerfRawData_ASPNET2050727_ASPNETv2050727 where Name='X'.
                query += " where " + filter;
            }

            var objectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout 20
                // means 20 minutes. The limit applies to the search, not to the earlier Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Disposing the collection at the end of this block releases it after the loop;
                // each wrapper holds its own reference to its object.
                using (var results = searcher.Get())
                {
                    // Each result becomes one wrapper, kept in the order WMI returned them;
                    // nothing is sorted, filtered or deduplicated here.
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new Win32_PerfRawData_ASPNET2050727_ASPNETv2050727(obj));
                    }
                }
            }

            return instances;
        }
    }
}
