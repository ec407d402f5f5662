/*
 * Wraps SMS_DistributionPointGroup instances, exposing both their properties and the WMI methods
 * defined on them. GetInstances finds groups in the site namespace and wraps each one. The
 * instance methods then act on the wrapped object: they add or remove packages and distribution
 * points, link or unlink collections, refresh the group or redistribute one package. Each one
 * fetches the method's input-parameter object, fills it, invokes the method on this instance and
 * reads ReturnValue from the output object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_DistributionPointGroup
    {
        public ManagementObject ManagementObject { get; set; }

        public SMS_DistributionPointGroup(ManagementObject obj) => ManagementObject = obj;

        public uint? CollectionCount { get => ManagementObject["CollectionCount"] as uint?; set => ManagementObject["CollectionCount"] = value; }
        public uint? ContentCount { get => ManagementObject["ContentCount"] as uint?; set => ManagementObject["ContentCount"] = value; }
        public bool? ContentInSync { get => ManagementObject["ContentInSync"] as bool?; set => ManagementObject["ContentInSync"] = value; }
        public string CreatedBy { get => ManagementObject["CreatedBy"] as string; set => ManagementObject["CreatedBy"] = value; }
        /// <summary>
        /// WMI dates arrive as DMTF datetime strings and ManagementDateTimeConverter.ToDateTime
        /// turns them into DateTime; a null value reads as null and is never converted. The setter
        /// stores the DateTime? value as it is given.
        /// </summary>
        public DateTime? CreatedOn { get => ManagementObject["CreatedOn"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["CreatedOn"] as string) as DateTime? : null; set => ManagementObject["CreatedOn"] = value; }
        public string Description { get => ManagementObject["Description"] as string; set => ManagementObject["Description"] = value; }
        public string GroupID { get => ManagementObject["GroupID"] as string; set => ManagementObject["GroupID"] = value; }
        public bool? HasMember { get => ManagementObject["HasMember"] as bool?; set => ManagementObject["HasMember"] = value; }
        public bool? HasRelationship { get => ManagementObject["HasRelationship"] as bool?; set => ManagementObject["HasRelationship"] = value; }
        public uint? MemberCount { get => ManagementObject["MemberCount"] as uint?; set => ManagementObject["MemberCount"] = value; }
        public string ModifiedBy { get => ManagementObject["ModifiedBy"] as string; set => ManagementObject["ModifiedBy"] = value; }
        public DateTime? ModifiedOn { get => ManagementObject["ModifiedOn"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["ModifiedOn"] as string) as DateTime? : null; set => ManagementObject["ModifiedOn"] = value; }
        public string Name { get => ManagementObject["Name"] as string; set => ManagementObject["Name"] = value; }
        public uint? OutOfSyncContentCount { get => ManagementObject["OutOfSyncContentCount"] as uint?; set => ManagementObject["OutOfSyncContentCount"] = value; }
        public string SourceSite { get => ManagementObject["SourceSite"] as string; set => ManagementObject["SourceSite"] = value; }

        public static IList<SMS_DistributionPointGroup> GetInstances(string siteCode = "", string computerName=".", string filter = "", int connectTimeout = 20)
        {
            List<SMS_DistributionPointGroup> _collection = new List<SMS_DistributionPointGroup>();
            // A null or empty site code is looked up through SiteServerHelper.GetSiteCode for the
            // same computer.
            if (string.IsNullOrEmpty(siteCode))
                siteCode = SiteServerHelper.GetSiteCode(computerName);

            ManagementScope _managementScope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            _managementScope.Connect();
            string _query = "select * from SMS_DistributionPointGroup";
            // filter is appended unchanged after " where ", so it must be valid WQL condition
            // text.
            if (!string.IsNullOrEmpty(filter)) _query += " where " + filter;
            ObjectQuery _objectQuery = new ObjectQuery(_query);
            ManagementObjectSearcher _managementObjectSearcher = new ManagementObjectSearcher(_managementScope, _objectQuery);
            // The TimeSpan takes connectTimeout as minutes: the default 20 allows the search 20
            // minutes.
            _managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject _instance in _managementObjectSearcher.Get())
                _collection.Add(new SMS_DistributionPointGroup(_instance));
            return _collection;
        }

        /// <summary>
        /// GetMethodParameters returns the input-parameter object that the class defines for
        /// AddPackages. After PackageIDs is filled in, InvokeMethod runs the method against this
        /// instance. The output's ReturnValue comes back as int?, which is null when it is missing
        /// or is not an int.
        /// </summary>
        public int? AddPackages(string[] PackageIDs)
        {
            ManagementBaseObject _methodParaams = ManagementObject.GetMethodParameters("AddPackages");
            _methodParaams["PackageIDs"] = PackageIDs;
            return ManagementObject.InvokeMethod("AddPackages", _methodParaams, null)["ReturnValue"] as int?;
        }
        public int? RemovePackages(string[] PackageIDs, bool? RemovePackageFromDPs)
        {
            ManagementBaseObject _methodParaams = ManagementObject.GetMethodParameters("RemovePackages");
            _methodParaams["PackageIDs"] = PackageIDs;
            // A null flag is written into the parameter object as a null value, so no true or
            // false is sent for it.
            _methodParaams["RemovePackageFromDPs"] = RemovePackageFromDPs;
            return ManagementObject.InvokeMethod("RemovePackages", _methodParaams, null)["ReturnValue"] as int?;
        }
        /// <summary>
        /// This takes the flag first and the paths second, the reverse of RemoveDistributionPoints,
        /// so positional calls must follow each signature.
        /// </summary>
        public int? AddDistributionPoints(bool? AddTargetedPackages, string[] DPNALPath)
        {
            ManagementBaseObject _methodParaams = ManagementObject.GetMethodParameters("AddDistributionPoints");
            _methodParaams["AddTargetedPackages"] = AddTargetedPackages;
            _methodParaams["DPNALPath"] = DPNALPath;
            return ManagementObject.InvokeMethod("AddDistributionPoints", _methodParaams, null)["ReturnValue"] as int?;
        }
        public int? RemoveDistributionPoints(string[] DPNALPath, bool? RemoveTargetedPackages)
        {
            ManagementBaseObject _methodParaams = ManagementObject.GetMethodParameters("RemoveDistributionPoints");
            _methodParaams["DPNALPath"] = DPNALPath;
            _methodParaams["RemoveTargetedPackages"] = RemoveTargetedPackages;
            return ManagementObject.InvokeMethod("RemoveDistributionPoints", _methodParaams, null)["ReturnValue"] as int?;
        }
        public int? AssociateCollections(string[] CollectionID)
        {
            ManagementBaseObject _methodParaams = ManagementObject.GetMethodParameters("AssociateCollections");
            _methodParaams["CollectionID"] = CollectionID;
            return ManagementObject.InvokeMethod("AssociateCollections", _methodParaams, null)["ReturnValue"] as int?;
        }
        /// <summary>
        /// This takes the same CollectionID array as AssociateCollections and differs only in the
        /// WMI method it invokes.
        /// </summary>
        public int? DisassociateCollections(string[] CollectionID)
        {
            ManagementBaseObject _methodParaams = ManagementObject.GetMethodParameters("DisassociateCollections");
            _methodParaams["CollectionID"] = CollectionID;
            return ManagementObject.InvokeMethod("DisassociateCollections", _methodParaams, null)["ReturnValue"] as int?;
        }
        public int? RefreshDPGroup()
        {
            // RefreshDPGroup needs no inputs, but the empty parameter object is still fetched and
            // passed to InvokeMethod.
            ManagementBaseObject _methodParaams = ManagementObject.GetMethodParameters("RefreshDPGroup");
            return ManagementObject.InvokeMethod("RefreshDPGroup", _methodParaams, null)["ReturnValue"] as int?;
        }
        /// <summary>
        /// This takes a single PackageID rather than an array like AddPackages.
        /// </summary>
        public int? ReDistributePackage(string PackageID)
        {
            ManagementBaseObject _methodParaams = ManagementObject.GetMethodParameters("ReDistributePackage");
            _methodParaams["PackageID"] = PackageID;
            return ManagementObject.InvokeMethod("ReDistributePackage", _methodParaams, null)["ReturnValue"] as int?;
        }
    }
}
