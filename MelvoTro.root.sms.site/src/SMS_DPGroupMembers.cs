/*
 * Wraps SMS_DPGroupMembers instances, each pairing a GroupID with a DPNALPath. GetInstances
 * resolves the site code when none is given, connects to the site namespace, runs the query and
 * wraps each result. It also lets the caller insert join text ahead of the optional where clause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_DPGroupMembers
    {
        public ManagementObject ManagementObject { get; set; }

        public SMS_DPGroupMembers(ManagementObject obj) => ManagementObject = obj;

        public string DPNALPath { get => ManagementObject["DPNALPath"] as string; set => ManagementObject["DPNALPath"] = value; }
        public string GroupID { get => ManagementObject["GroupID"] as string; set => ManagementObject["GroupID"] = value; }

        public static IList<SMS_DPGroupMembers> GetInstances(string siteCode = "", string computerName=".", string join = "", string filter = "", int connectTimeout = 20)
        {
            List<SMS_DPGroupMembers> _collection = new List<SMS_DPGroupMembers>();
            if (string.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            ManagementScope _managementScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            _managementScope.Connect();
            // Selecting SMS_DPGroupMembers.* rather than * limits the returned columns to this
            // class when a join brings in another class, so each row still maps onto these
            // properties.
            string _query = "select SMS_DPGroupMembers.* from SMS_DPGroupMembers";
            // The join text is inserted unchanged between the from clause and the where clause, so
            // a query always reads select, join, then filter.
            if (!string.IsNullOrEmpty(join)) _query += " " + join;
            if (!string.IsNullOrEmpty(filter)) _query += " where " + filter;
            ObjectQuery _objectQuery = new ObjectQuery(_query);
            ManagementObjectSearcher _managementObjectSearcher = new ManagementObjectSearcher(_managementScope, _objectQuery);
            _managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject _instance in _managementObjectSearcher.Get())
                _collection.Add(new SMS_DPGroupMembers(_instance));
            return _collection;
        }
    }
}
