/*
 * Holds a ManagementObject but defines no typed properties of its own, so callers read values
 * through the ManagementObject indexer directly. GetInstances connects to
 * Root\StandardCimv2\embedded, selects every __EventGenerator object that matches an optional
 * filter and returns them wrapped in a list.
 */
using System;
using System.Collections.Generic;
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.standardcimv2.embedded
{
    // ReSharper disable InconsistentNaming
    public class __EventGenerator
    {
        public ManagementObject ManagementObject { get; set; }

        public __EventGenerator(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<__EventGenerator> GetInstances(
            string computerName = ".",
            string filter = "", int connectTimeout = 20)
        {
            var items = new List<__EventGenerator>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            scope.Connect();

            var query = "select * from __EventGenerator";
            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher srch = new ManagementObjectSearcher(scope, objQuery);
            // The value is read as minutes (connectTimeout 5 gives 00:05:00). It is set on the
            // search options, so it does not govern the scope.Connect call above.
            srch.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject instance in srch.Get())
            {
                items.Add(new __EventGenerator(instance));
            }

            return items;
        }
    }
}
