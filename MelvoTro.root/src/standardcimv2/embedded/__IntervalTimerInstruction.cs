/*
 * Provides typed access to WMI __IntervalTimerInstruction objects in Root\StandardCimv2\embedded,
 * covering the interval, the SkipIfPassed flag and the timer id. Each property reads or writes the
 * wrapped ManagementObject by name with no conversion beyond an as cast. GetInstances connects to
 * the namespace, selects matching instances and wraps each one.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __IntervalTimerInstruction
    {
        /// <summary>
        /// The wrapped WMI object behind every accessor; it must be non-null before use.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
               
        public uint? IntervalBetweenEvents
        {
            get
            {
                // The value comes back only if it is boxed as uint; a missing value or one of any
                // other type reads as null.
                return ManagementObject["IntervalBetweenEvents"] as uint?;
            }
            set
            {
                ManagementObject["IntervalBetweenEvents"] = value;
            }
        }

        public bool? SkipIfPassed
        {
            get
            {
                // Gives null for an unset flag or one not stored as bool.
                return ManagementObject["SkipIfPassed"] as bool?;
            }
            set
            {
                ManagementObject["SkipIfPassed"] = value;
            }
        }

        public string TimerId
        {
            get
            {
                return ManagementObject["TimerId"] as string;
            }
            set
            {
                ManagementObject["TimerId"] = value;
            }
        }

        public __IntervalTimerInstruction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Queries __IntervalTimerInstruction on computerName and returns wrapped results, or an
        /// empty list when nothing matches.
        /// </summary>
        public static IList<__IntervalTimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__IntervalTimerInstruction> list = new List<__IntervalTimerInstruction>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\StandardCimv2\embedded");
            scope.Connect();
            string queryStr = @"select * from __IntervalTimerInstruction";
            if (!string.IsNullOrEmpty(filter))
            {
                // The caller's condition is appended unchanged, e.g. "IntervalBetweenEvents >
                // 1000".
                queryStr += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // Interpreted as minutes: TimeSpan(0, 20, 0) for the default value.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                list.Add(new __IntervalTimerInstruction(item));
            }
            return list;
        }
    }
}
