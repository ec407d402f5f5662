/*
 * Reads CIM_ServiceAccessPoint instances from root\cimv2 and exposes each one's properties through
 * typed accessors over a held ManagementObject. Callers obtain wrappers from GetInstances, which
 * connects, builds a WQL query from the class name and an optional condition, and collects one
 * wrapper per returned object. Property writes change only that in-memory object.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class CIM_ServiceAccessPoint
    {
        /// <summary>
        /// The single source of data for the wrapper. Replacing it redirects every property to the
        /// new object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public DateTime? InstallDate
        {
            get
            {
                if (ManagementObject["InstallDate"] == null)
                    return null;
                // The stored value is a DMTF datetime string, which ToDateTime turns into a
                // DateTime.
                return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            }
            set { ManagementObject["InstallDate"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        public string SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as string; }
            set { ManagementObject["SystemCreationClassName"] = value; }
        }

        public string SystemName
        {
            get { return ManagementObject["SystemName"] as string; }
            set { ManagementObject["SystemName"] = value; }
        }

        public uint? Type
        {
            // The as cast returns null rather than throwing when the value is missing or not a
            // uint.
            get { return ManagementObject["Type"] as uint?; }
            set { ManagementObject["Type"] = value; }
        }

        public CIM_ServiceAccessPoint(ManagementObject obj)
        {
            // Keeps the given object as is, without validating it or checking its class.
            ManagementObject = obj;
        }

        public static IList<CIM_ServiceAccessPoint> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_ServiceAccessPoint>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The connection is made before the query is built, so an unreachable computer fails
            // here with an exception.
            scope.Connect();

            var queryStr = @"select * from CIM_ServiceAccessPoint";
            if (!String.IsNullOrEmpty(filter))
                queryStr = queryStr + " where " + filter;
            var queryObj = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, queryObj);
            // For example, a connectTimeout of 5 builds TimeSpan(0, 5, 0), a five-minute timeout
            // on the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject result in searcher.Get())
            {
                // One wrapper per returned object, so when nothing matches the method returns an
                // empty list rather than null.
                results.Add(new CIM_ServiceAccessPoint(result));
            }

            return results;
        }
    }
}
