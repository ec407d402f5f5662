/*
 * Queries CertificateServicesClient instances in Root\WMI on a given machine and wraps each one
 * with a typed Flags accessor. GetInstances first connects to the namespace, then searches with an
 * optional WQL condition under a timeout, and returns one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class CertificateServicesClient
    {
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Flags returns null when the underlying value is absent or is not a boxed uint.
        /// </summary>
        public uint? Flags{ get{ return ManagementObject["Flags"] as uint?; } set{ ManagementObject["Flags"] = value; } }

        public CertificateServicesClient(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<CertificateServicesClient> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CertificateServicesClient>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the query is built, so a machine or namespace that can't be
            // reached fails here, before any search starts.
            ManagementScope.Connect();

            var queryString = "select * from CertificateServicesClient";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new CertificateServicesClient(obj));
            }

            return result;
        }
    }
}
