/*
 * Wraps SMS_DistributionPointInfo instances from an SMS site namespace as typed objects, each
 * property reading or writing the wrapped ManagementObject by name. GetInstances connects to the
 * site namespace, runs a select with an optional filter, wraps each result and disposes the
 * searcher and its result collection when done. A separate static call, GetChainedPullDPs, invokes
 * a method on the WMI class itself rather than on an instance, given a source distribution point
 * path. It returns the output object inside a small nested wrapper that exposes the chained paths
 * and the return code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_DistributionPointInfo
    {
        /// <summary>
        /// Every property reads through this object, so it must be set before use; a null object
        /// makes each getter and setter throw.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public SMS_DistributionPointInfo(ManagementObject obj) => ManagementObject = obj;

        /// <summary>
        /// A missing property, or one whose value has a different type, reads as null because the
        /// getters use as; a setter changes only this in-memory object, and no Put is called here.
        /// </summary>
        public bool? AddressScheduleEnabled { get => ManagementObject["AddressScheduleEnabled"] as bool?; set => ManagementObject["AddressScheduleEnabled"] = value; }
        public string BindExcept { get => ManagementObject["BindExcept"] as string; set => ManagementObject["BindExcept"] = value; }
        public bool? BindPolicy { get => ManagementObject["BindPolicy"] as bool?; set => ManagementObject["BindPolicy"] = value; }
        public bool? BitsEnabled { get => ManagementObject["BitsEnabled"] as bool?; set => ManagementObject["BitsEnabled"] = value; }
        public bool? CertificateType { get => ManagementObject["CertificateType"] as bool?; set => ManagementObject["CertificateType"] = value; }
        public uint? Communication { get => ManagementObject["Communication"] as uint?; set => ManagementObject["Communication"] = value; }
        public string Description { get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value; }
        public uint? DPFlags { get => ManagementObject["DPFlags"] as uint?; set => ManagementObject["DPFlags"] = value; }
        public string Drive { get => ManagementObject["Drive"] as string; set => ManagementObject["Drive"] = value; }
        public uint? GroupCount { get => ManagementObject["GroupCount"] as uint?; set => ManagementObject["GroupCount"] = value; }
        public bool? HasRelationship { get => ManagementObject["HasRelationship"] as bool?; set => ManagementObject["HasRelationship"] = value; }
        public bool? HealthCheckEnabled { get => ManagementObject["HealthCheckEnabled"] as bool?; set => ManagementObject["HealthCheckEnabled"] = value; }
        public uint? HealthCheckPriority { get => ManagementObject["HealthCheckPriority"] as uint?; set => ManagementObject["HealthCheckPriority"] = value; }
        public string HealthCheckSchedule { get => ManagementObject["HealthCheckSchedule"] as string; set => ManagementObject["HealthCheckSchedule"] = value; }
        public uint? ID { get => ManagementObject["ID"] as uint?; set => ManagementObject["ID"] = value; }
        public string IdentityGUID { get => ManagementObject["IdentityGUID"] as string; set => ManagementObject["IdentityGUID"] = value; }
        public bool? InternetFacing { get => ManagementObject["InternetFacing"] as bool?; set => ManagementObject["InternetFacing"] = value; }
        public bool? IsActive { get => ManagementObject["IsActive"] as bool?; set => ManagementObject["IsActive"] = value; }
        public bool? IsMulticast { get => ManagementObject["IsMulticast"] as bool?; set => ManagementObject["IsMulticast"] = value; }
        public bool? IsPeerDP { get => ManagementObject["IsPeerDP"] as bool?; set => ManagementObject["IsPeerDP"] = value; }
        public bool? IsProtected { get => ManagementObject["IsProtected"] as bool?; set => ManagementObject["IsProtected"] = value; }
        public bool? IsPullDP { get => ManagementObject["IsPullDP"] as bool?; set => ManagementObject["IsPullDP"] = value; }
        public bool? IsPXE { get => ManagementObject["IsPXE"] as bool?; set => ManagementObject["IsPXE"] = value; }
        public string NALPath { get => ManagementObject["NALPath"] as string; set => ManagementObject["NALPath"] = value; }
        public string Name { get => ManagementObject["Name"] as string; set => ManagementObject["Name"] = value; }
        public string OperatingSystem { get => ManagementObject["OperatingSystem"] as string; set => ManagementObject["OperatingSystem"] = value; }
        public bool? PreStagingAllowed { get => ManagementObject["PreStagingAllowed"] as bool?; set => ManagementObject["PreStagingAllowed"] = value; }
        public uint? Priority { get => ManagementObject["Priority"] as uint?; set => ManagementObject["Priority"] = value; }
        public string PXEPassword { get => ManagementObject["PXEPassword"] as string; set => ManagementObject["PXEPassword"] = value; }
        public bool? RateLimitsEnabled { get => ManagementObject["RateLimitsEnabled"] as bool?; set => ManagementObject["RateLimitsEnabled"] = value; }
        public string Region { get => ManagementObject["Region"] as string; set => ManagementObject["Region"] = value; }
        public string ResourceType { get => ManagementObject["ResourceType"] as string; set => ManagementObject["ResourceType"] = value; }
        public uint? ResponseDelay { get => ManagementObject["ResponseDelay"] as uint?; set => ManagementObject["ResponseDelay"] = value; }
        public string ServerName { get => ManagementObject["ServerName"] as string; set => ManagementObject["ServerName"] = value; }
        public uint? ServiceType { get => ManagementObject["ServiceType"] as uint?; set => ManagementObject["ServiceType"] = value; }
        public string ShareName { get => ManagementObject["ShareName"] as string; set => ManagementObject["ShareName"] = value; }
        public string SiteCode { get => ManagementObject["SiteCode"] as string; set => ManagementObject["SiteCode"] = value; }
        public string SiteName { get => ManagementObject["SiteName"] as string; set => ManagementObject["SiteName"] = value; }
        public bool? SupportUnknownMachines { get => ManagementObject["SupportUnknownMachines"] as bool?; set => ManagementObject["SupportUnknownMachines"] = value; }
        public uint? TransferRate { get => ManagementObject["TransferRate"] as uint?; set => ManagementObject["TransferRate"] = value; }
        public uint? UdaSetting { get => ManagementObject["UdaSetting"] as uint?; set => ManagementObject["UdaSetting"] = value; }

        public static IList<SMS_DistributionPointInfo> GetInstances(string siteCode = "", string computerName=".", string filter = "", int connectTimeout = 20)
        {
            List<SMS_DistributionPointInfo> _collection = new List<SMS_DistributionPointInfo>();
            // A null or empty site code is looked up through SiteServerHelper.GetSiteCode for the
            // same computer before the namespace path is built.
            if (string.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            // For computerName "." and siteCode "ABC" this gives \\.\root\sms\site_ABC, and
            // Connect runs before the query so a bad path fails here.
            ManagementScope _managementScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            _managementScope.Connect();
            string _query = "select * from SMS_DistributionPointInfo";
            // filter is appended unchanged after " where " and must be valid WQL condition text.
            if (!string.IsNullOrEmpty(filter)) _query += " where " + filter;
            ObjectQuery _objectQuery = new ObjectQuery(_query);
            // The using blocks dispose the searcher and the result collection once the loop ends;
            // the list keeps the ManagementObject references taken during enumeration.
            using (ManagementObjectSearcher _managementObjectSearcher = new ManagementObjectSearcher(_managementScope, _objectQuery))
            {
                // TimeSpan(hours, minutes, seconds) reads connectTimeout as minutes: 20 gives a
                // 20-minute search timeout.
                _managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection _results = _managementObjectSearcher.Get())
                    foreach (ManagementObject _instance in _results)
                        _collection.Add(new SMS_DistributionPointInfo(_instance));
            }
            return _collection;
        }

        /// <summary>
        /// Holds the output-parameter object returned by GetChainedPullDPs, so callers can read its
        /// fields by name instead of by string key.
        /// </summary>
        public class SMS_DistributionPointInfo_GetChainedPullDPsReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public SMS_DistributionPointInfo_GetChainedPullDPsReturnValue(ManagementBaseObject obj) => ManagementBaseObject = obj;

            /// <summary>
            /// The value is read as a string array; it is null if the output has no ChainedDPs or a
            /// value of another type.
            /// </summary>
            public string[] ChainedDPs { get => ManagementBaseObject["ChainedDPs"] as string[]; set => ManagementBaseObject["ChainedDPs"] = value; }
            /// <summary>
            /// The return code is read here as uint?, while the instance methods of
            /// SMS_DistributionPointGroup read theirs as int?.
            /// </summary>
            public uint? ReturnValue { get => ManagementBaseObject["ReturnValue"] as uint?; set => ManagementBaseObject["ReturnValue"] = value; }
        }

        /// <summary>
        /// GetChainedPullDPs is static because it calls the method on the WMI class, not on an
        /// instance, so it needs only the source distribution point path plus the site and computer
        /// used to reach the class.
        /// </summary>
        public static SMS_DistributionPointInfo_GetChainedPullDPsReturnValue GetChainedPullDPs(string SourceDPNALPath, string siteCode = "", string computerName = ".")
        {
            // The site code is resolved the same way as in GetInstances when it is null or empty.
            if (string.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            // The path names the namespace and the class, joined by a colon; for "." and "ABC" it
            // is \\.\root\sms\site_ABC:SMS_DistributionPointInfo.
            ManagementClass _class = new ManagementClass(@"\\" + computerName + @"\root\sms\site_" + siteCode + ":SMS_DistributionPointInfo");
            // The input-parameter object comes from the class definition; only SourceDPNALPath is
            // set in it before the call.
            ManagementBaseObject _methodParams = _class.GetMethodParameters("GetChainedPullDPs");
            _methodParams["SourceDPNALPath"] = SourceDPNALPath;
            // InvokeMethod's output object is wrapped without any check, so a failed call shows up
            // as an exception from InvokeMethod or as a nonzero ReturnValue on the wrapper.
            return new SMS_DistributionPointInfo_GetChainedPullDPsReturnValue(_class.InvokeMethod("GetChainedPullDPs", _methodParams, null));
        }
    }
}
