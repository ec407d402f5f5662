/*
 * Wraps WMI instances of SMS_DPGroupInfo from an SMS site namespace as typed objects. GetInstances
 * builds the namespace path from a computer name and a site code, connects, runs a select with an
 * optional where clause and wraps each returned ManagementObject. Every property then reads or
 * writes that wrapped object by property name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_DPGroupInfo
    {
        public ManagementObject ManagementObject { get; set; }

        public SMS_DPGroupInfo(ManagementObject obj) => ManagementObject = obj;

        /// <summary>
        /// The getter uses as, so a missing property or a value of another type reads as null; the
        /// setter only changes the in-memory object, and this class never calls Put.
        /// </summary>
        public uint? AssignedContentCount { get => ManagementObject["AssignedContentCount"] as uint?; set => ManagementObject["AssignedContentCount"] = value; }
        public string Description { get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value; }
        public uint? FeatureType { get => ManagementObject["FeatureType"] as uint?; set => ManagementObject["FeatureType"] = value; }
        public string GroupID { get => ManagementObject["GroupID"] as string; set => ManagementObject["GroupID"] = value; }
        public uint? MembersCount { get => ManagementObject["MembersCount"] as uint?; set => ManagementObject["MembersCount"] = value; }
        public string Name { get => ManagementObject["Name"] as string; set => ManagementObject["Name"] = value; }
        public uint? NumberErrors { get => ManagementObject["NumberErrors"] as uint?; set => ManagementObject["NumberErrors"] = value; }
        public uint? NumberInProgress { get => ManagementObject["NumberInProgress"] as uint?; set => ManagementObject["NumberInProgress"] = value; }
        public uint? NumberSuccess { get => ManagementObject["NumberSuccess"] as uint?; set => ManagementObject["NumberSuccess"] = value; }
        public uint? NumberUnknown { get => ManagementObject["NumberUnknown"] as uint?; set => ManagementObject["NumberUnknown"] = value; }

        public static IList<SMS_DPGroupInfo> GetInstances(string siteCode = "", string computerName=".", string filter = "", int connectTimeout = 20)
        {
            List<SMS_DPGroupInfo> _collection = new List<SMS_DPGroupInfo>();
            // A null or empty site code is looked up through SiteServerHelper.GetSiteCode for the
            // same computer before the path is built.
            if (string.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // With computerName "." and siteCode "ABC" the scope is \\.\root\sms\site_ABC; Connect
            // runs first, so a bad path or site code fails before any query is sent.
            ManagementScope _managementScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            _managementScope.Connect();
            string _query = "select * from SMS_DPGroupInfo";
            // filter goes in unchanged after " where ", so it must be WQL condition text, such as
            // Name = 'X'.
            if (!string.IsNullOrEmpty(filter)) _query += " where " + filter;
            ObjectQuery _objectQuery = new ObjectQuery(_query);
            ManagementObjectSearcher _managementObjectSearcher = new ManagementObjectSearcher(_managementScope, _objectQuery);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes: the
            // default 20 gives a 20-minute search timeout.
            _managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject _instance in _managementObjectSearcher.Get())
                _collection.Add(new SMS_DPGroupInfo(_instance));
            return _collection;
        }
    }
}
