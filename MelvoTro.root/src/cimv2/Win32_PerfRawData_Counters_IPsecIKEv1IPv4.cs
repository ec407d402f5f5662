/*
 * Wraps one WMI instance of the class Win32_PerfRawData_Counters_IPsecIKEv1IPv4 from root\cimv2,
 * mapping each property to a nullable value read by name from a shared ManagementObject.
 * GetInstances connects to the namespace on the given computer and queries the class, optionally
 * with a where clause. It wraps each result, releasing the searcher and the result collection once
 * the loop completes. The wrapped object must be non-null before any property is used, because
 * every getter and setter indexes it directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Text;

namespace MelvoTro.root.cimv2
{
    public class Win32_PerfRawData_Counters_IPsecIKEv1IPv4
    {

        /// <summary>
        /// This is the single source for every property. Swapping it moves all reads and writes to
        /// the new object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? ActiveMainModeSAs
        {
            // The as uint? cast returns null, with no exception, when the value is missing or is
            // boxed under a different numeric type.
            get => ManagementObject["ActiveMainModeSAs"] as uint?;

            // Setting a property updates only the wrapped object in memory; this class contains no
            // call that saves the change to WMI.
            set => ManagementObject["ActiveMainModeSAs"] = value;
        }

        public uint? ActiveQuickModeSAs
        {
            get => ManagementObject["ActiveQuickModeSAs"] as uint?;

            set => ManagementObject["ActiveQuickModeSAs"] = value;
        }

        public string Caption
        {
            get => ManagementObject["Caption"] as string;

            set => ManagementObject["Caption"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;

            set => ManagementObject["Description"] = value;
        }

        public uint? FailedMainModeNegotiations
        {
            get => ManagementObject["FailedMainModeNegotiations"] as uint?;

            set => ManagementObject["FailedMainModeNegotiations"] = value;
        }

        public uint? FailedMainModeNegotiationsPersec
        {
            get => ManagementObject["FailedMainModeNegotiationsPersec"] as uint?;

            set => ManagementObject["FailedMainModeNegotiationsPersec"] = value;
        }

        public uint? FailedQuickModeNegotiations
        {
            get => ManagementObject["FailedQuickModeNegotiations"] as uint?;

            set => ManagementObject["FailedQuickModeNegotiations"] = value;
        }

        public uint? FailedQuickModeNegotiationsPersec
        {
            get => ManagementObject["FailedQuickModeNegotiationsPersec"] as uint?;

            set => ManagementObject["FailedQuickModeNegotiationsPersec"] = value;
        }

        /// <summary>
        /// A ulong? read yields null if the underlying value is not boxed as ulong.
        /// </summary>
        public ulong? Frequency_Object
        {
            get => ManagementObject["Frequency_Object"] as ulong?;

            set => ManagementObject["Frequency_Object"] = value;
        }

        public ulong? Frequency_PerfTime
        {
            get => ManagementObject["Frequency_PerfTime"] as ulong?;

            set => ManagementObject["Frequency_PerfTime"] = value;
        }

        public ulong? Frequency_Sys100NS
        {
            get => ManagementObject["Frequency_Sys100NS"] as ulong?;

            set => ManagementObject["Frequency_Sys100NS"] = value;
        }

        public uint? MainModeNegotiationRequestsReceived
        {
            get => ManagementObject["MainModeNegotiationRequestsReceived"] as uint?;

            set => ManagementObject["MainModeNegotiationRequestsReceived"] = value;
        }

        public uint? MainModeNegotiationRequestsReceivedPersec
        {
            get => ManagementObject["MainModeNegotiationRequestsReceivedPersec"] as uint?;

            set => ManagementObject["MainModeNegotiationRequestsReceivedPersec"] = value;
        }

        public uint? MainModeNegotiations
        {
            get => ManagementObject["MainModeNegotiations"] as uint?;

            set => ManagementObject["MainModeNegotiations"] = value;
        }

        public uint? MainModeNegotiationsPersec
        {
            get => ManagementObject["MainModeNegotiationsPersec"] as uint?;

            set => ManagementObject["MainModeNegotiationsPersec"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;

            set => ManagementObject["Name"] = value;
        }

        public uint? PendingMainModeNegotiations
        {
            get => ManagementObject["PendingMainModeNegotiations"] as uint?;

            set => ManagementObject["PendingMainModeNegotiations"] = value;
        }

        public uint? PendingQuickModeNegotiations
        {
            get => ManagementObject["PendingQuickModeNegotiations"] as uint?;

            set => ManagementObject["PendingQuickModeNegotiations"] = value;
        }

        public uint? QuickModeNegotiations
        {
            get => ManagementObject["QuickModeNegotiations"] as uint?;

            set => ManagementObject["QuickModeNegotiations"] = value;
        }

        public uint? QuickModeNegotiationsPersec
        {
            get => ManagementObject["QuickModeNegotiationsPersec"] as uint?;

            set => ManagementObject["QuickModeNegotiationsPersec"] = value;
        }

        public uint? SuccessfulMainModeNegotiations
        {
            get => ManagementObject["SuccessfulMainModeNegotiations"] as uint?;

            set => ManagementObject["SuccessfulMainModeNegotiations"] = value;
        }

        public uint? SuccessfulMainModeNegotiationsPersec
        {
            get => ManagementObject["SuccessfulMainModeNegotiationsPersec"] as uint?;

            set => ManagementObject["SuccessfulMainModeNegotiationsPersec"] = value;
        }

        public uint? SuccessfulQuickModeNegotiations
        {
            get => ManagementObject["SuccessfulQuickModeNegotiations"] as uint?;

            set => ManagementObject["SuccessfulQuickModeNegotiations"] = value;
        }

        public uint? SuccessfulQuickModeNegotiationsPersec
        {
            get => ManagementObject["SuccessfulQuickModeNegotiationsPersec"] as uint?;

            set => ManagementObject["SuccessfulQuickModeNegotiationsPersec"] = value;
        }

        public ulong? Timestamp_Object
        {
            get => ManagementObject["Timestamp_Object"] as ulong?;

            set => ManagementObject["Timestamp_Object"] = value;
        }

        public ulong? Timestamp_PerfTime
        {
            get => ManagementObject["Timestamp_PerfTime"] as ulong?;

            set => ManagementObject["Timestamp_PerfTime"] = value;
        }

        public ulong? Timestamp_Sys100NS
        {
            get => ManagementObject["Timestamp_Sys100NS"] as ulong?;

            set => ManagementObject["Timestamp_Sys100NS"] = value;
        }
        /// <summary>
        /// The object is stored as passed, even when it is null; the failure then appears on the
        /// first property access.
        /// </summary>
        public Win32_PerfRawData_Counters_IPsecIKEv1IPv4(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// With its defaults, the method reads the local machine, uses no filter and allows a
        /// twenty-minute query timeout.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_Counters_IPsecIKEv1IPv4> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PerfRawData_Counters_IPsecIKEv1IPv4>();
            // computerName "." yields \\.\root\cimv2; a remote name replaces the dot.
            var path = string.Concat(@"\\", computerName, "\\", "root\\cimv2");
            var scope = new ManagementScope(path);
            // Calling Connect first surfaces connection or permission errors before the searcher
            // is created.
            scope.Connect();
            var sb = new StringBuilder();
            sb.Append("select * from Win32_PerfRawData_Counters_IPsecIKEv1IPv4");
            // A null or empty filter means no where clause. Otherwise the text follows " where "
            // unchanged; for example, Name = 'b' gives select * from
            // Win32_PerfRawData_Counters_IPsecIKEv1IPv4 where Name = 'b'.
            if (!string.IsNullOrEmpty(filter))
            {
                sb.Append($" where {filter}");
            }

            var query = new ObjectQuery(sb.ToString());
            // The using block disposes the searcher once all results have been wrapped, including
            // when enumeration throws.
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout fills the minutes slot of TimeSpan(hours, minutes, seconds), so
                // 20 means twenty minutes for the search.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The collection is disposed after the loop, while the wrappers keep references to
                // the objects it produced.
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new Win32_PerfRawData_Counters_IPsecIKEv1IPv4(obj));
                    }
                }
            }

            // The list is complete at this point and is empty when no instance matched.
            return result;
        }
    }
}
