/*
 * Wraps a WMI __AbsoluteTimerInstruction object from Root\StandardCimv2\embedded, exposing its
 * firing time, SkipIfPassed flag and timer id as typed properties over the underlying
 * ManagementObject. EventDateTime is the only property converted in both directions between a .NET
 * DateTime and the DMTF string form WMI stores. GetInstances connects, runs a select with an
 * optional where clause and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class __AbsoluteTimerInstruction
    {
        /// <summary>
        /// All accessors read and write this object, so it must be non-null before they are used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
               
        public DateTime? EventDateTime
        {
            get
            {
                // A null EventDateTime returns null, so the DMTF parser runs only when a value is
                // present.
                if (ManagementObject["EventDateTime"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["EventDateTime"] as string);
                }
                else
                    return null;
            }
            set
            {
                // The value is written back as a DMTF string through ToDmtfDateTime, matching what
                // the getter parses; a null DateTime? writes null and clears the property.
                ManagementObject["EventDateTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        public bool? SkipIfPassed
        {
            get
            {
                // Yields null when the flag is unset or is stored as a non-boolean.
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

        public __AbsoluteTimerInstruction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns every __AbsoluteTimerInstruction on computerName as a wrapper, or an empty list
        /// when none match.
        /// </summary>
        public static IList<__AbsoluteTimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__AbsoluteTimerInstruction> list = new List<__AbsoluteTimerInstruction>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\StandardCimv2\embedded");
            scope.Connect();
            string queryStr = @"select * from __AbsoluteTimerInstruction";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter becomes the where clause verbatim, e.g. "TimerId = 'T1'".
                queryStr += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes, so the default 20 gives the query a 20-minute
            // timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                list.Add(new __AbsoluteTimerInstruction(item));
            }
            return list;
        }
    }
}
