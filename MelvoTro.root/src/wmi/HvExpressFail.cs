/*
 * Wraps a WMI object of class HvExpressFail from Root\WMI, exposing RequestCounter as a nullable
 * ulong, and lists the instances found on a machine.
 */
using System;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvExpressFail
    {
        public ManagementObject ManagementObject { get; set; }

        public ulong? RequestCounter {
            get { return ManagementObject["RequestCounter"] as ulong?; }
            // Assigning null stores null in the wrapped object. Nothing is committed to WMI here,
            // since Put is never called.
            set { ManagementObject["RequestCounter"] = value; }
        }
        public HvExpressFail(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static System.Collections.Generic.IList<HvExpressFail> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            System.Collections.Generic.List<HvExpressFail> returnvalue = new System.Collections.Generic.List<HvExpressFail>();
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();
            // The filter is placed after where verbatim, so it must already be valid WQL, for
            // example "RequestCounter > 10".
            ObjectQuery qry = new ObjectQuery($"select * from HvExpressFail" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, qry);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject item in searcher.Get())
            {
                returnvalue.Add(new HvExpressFail(item));
            }
            return returnvalue;
        }
    }
}
