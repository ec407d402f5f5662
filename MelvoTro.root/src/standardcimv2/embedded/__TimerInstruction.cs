/*
 * Exposes the SkipIfPassed and TimerId properties of a wrapped ManagementObject as a nullable bool
 * and a string. GetInstances connects to Root\StandardCimv2\embedded, runs select * from
 * __TimerInstruction with an optional filter, and wraps each result; here the searcher and the
 * result collection are each held in a using block.
 */
using System;
using System.Collections.Generic;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.standardcimv2.embedded
{
    // ReSharper disable InconsistentNaming
    public class __TimerInstruction
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? SkipIfPassed
        {
            // Reads null unless the stored value is a boxed bool.
            get { return ManagementObject["SkipIfPassed"] as bool?; }
            set { ManagementObject["SkipIfPassed"] = value; }
        }

        public string TimerId
        {
            get { return ManagementObject["TimerId"] as string; }
            set { ManagementObject["TimerId"] = value; }
        }

        public __TimerInstruction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__TimerInstruction> GetInstances(
            string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var items = new List<__TimerInstruction>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            scope.Connect();

            var query = "select * from __TimerInstruction";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objQuery = new ObjectQuery(query);
            // The using blocks dispose the searcher and the result collection when the method
            // leaves them, including when enumeration throws.
            using (ManagementObjectSearcher srch = new ManagementObjectSearcher(scope, objQuery))
            {
                // This is set before Get so that the minute-based timeout (20 by default) applies
                // to this search.
                srch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = srch.Get())
                {
                    foreach (ManagementObject instance in results)
                    {
                        items.Add(new __TimerInstruction(instance));
                    }
                }
            }

            return items;
        }
    }
}
