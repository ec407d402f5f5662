/*
 * Wraps a single MSNdis_QueryStatisticsInfo object from Root\WMI and can invoke its
 * WmiQueryStatisticsInfo method. GetInstances finds the instances. The method call is then made on
 * one of those held objects, and its embedded output is wrapped as MSNdis_StatisticsInfo.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_QueryStatisticsInfo
    {
        public ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get { return ManagementObject["Active"] as Nullable<bool>; }
            set { ManagementObject["Active"] = value; }
        }

        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }

        public MSNdis_QueryStatisticsInfo(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSNdis_QueryStatisticsInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_QueryStatisticsInfo> results = new List<MSNdis_QueryStatisticsInfo>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string queryString = "select * from MSNdis_QueryStatisticsInfo";
            if (!String.IsNullOrEmpty(filter)) { queryString += @" where " + filter; }
            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                results.Add(new MSNdis_QueryStatisticsInfo(obj));
            }
            return results;
        }

        public MSNdis_StatisticsInfo WmiQueryStatisticsInfo(MSNdis_WmiMethodHeader Header)
        {
            // GetMethodParameters returns the method's empty input-parameter object, which is
            // filled in before invoking.
            ManagementBaseObject mbo = ManagementObject.GetMethodParameters("WmiQueryStatisticsInfo");
            // A null Header sends a null parameter instead of dereferencing the wrapper.
            mbo["Header"] = Header == null ? null : Header.ManagementObject;
            // InvokeMethod runs on the held object with default options. The StatisticsInfo output
            // is cast to ManagementBaseObject, so a missing or differently typed output becomes
            // null.
            ManagementBaseObject embedded = ManagementObject.InvokeMethod("WmiQueryStatisticsInfo", mbo, null)["StatisticsInfo"] as ManagementBaseObject;
            // The embedded result is turned into an instance through
            // CIM_VolatileStorage.ToInstance, using the fixed path \\.\Root\WMI, before being
            // wrapped.
            return embedded == null ? null : new MSNdis_StatisticsInfo(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }
    }
}
