/*
 * Wraps one WMI object of the class SMS_AuthorizationList from the System.Management library and
 * gives typed access to its properties. Every property reads and writes through the
 * ManagementObject indexer using its own name as the key, so the wrapper holds no state besides
 * that one reference. GetInstances builds a WQL query against the root\sms\site_<code> namespace
 * of a computer and wraps each result. RunAuthListStatusSummarization calls a method on the WMI
 * class itself rather than on an instance. Both static methods look up the site code through
 * SiteServerHelper.GetSiteCode when the caller passes none, and this class never calls Put, so
 * setters change only the in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.sms.site {

    public class SMS_AuthorizationList {

        /// <summary>
        /// Every accessor below dereferences this reference with no null check, so it must be set,
        /// normally through the constructor, before any property is read or written.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get;set;}

        public System.String ApplicabilityCondition {
            // The `as` cast gives null both when the WMI value is null and when the stored value
            // is not a string, so a null result does not prove that the property is empty on the
            // server.
            get { return ManagementObject["ApplicabilityCondition"] as System.String; }
            set { ManagementObject["ApplicabilityCondition"] = value;}
        }

        public System.Nullable<System.UInt32> AssociatedAutoRuleID {
            // Unboxing with `as` into uint? succeeds only when the boxed value is exactly a
            // UInt32; a boxed Int32 or UInt16 would come back as null here rather than throwing.
            get { return ManagementObject["AssociatedAutoRuleID"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["AssociatedAutoRuleID"] = value;}
        }

        public System.String[] CategoryInstance_UniqueIDs {
            // The array getters hand back whatever array the indexer returns, and null when the
            // property holds no value.
            get { return ManagementObject["CategoryInstance_UniqueIDs"] as System.String[]; }
            set { ManagementObject["CategoryInstance_UniqueIDs"] = value;}
        }

        public System.Nullable<System.UInt32> CI_ID {
            get { return ManagementObject["CI_ID"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["CI_ID"] = value;}
        }

        public System.String CI_UniqueID {
            get { return ManagementObject["CI_UniqueID"] as System.String; }
            set { ManagementObject["CI_UniqueID"] = value;}
        }

        public System.Nullable<System.UInt32> CIType_ID {
            get { return ManagementObject["CIType_ID"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["CIType_ID"] = value;}
        }

        public System.Nullable<System.UInt32> CIVersion {
            get { return ManagementObject["CIVersion"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["CIVersion"] = value;}
        }

        public System.Nullable<System.Boolean> ContainsExpiredUpdates {
            get { return ManagementObject["ContainsExpiredUpdates"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["ContainsExpiredUpdates"] = value;}
        }

        public System.Nullable<System.Boolean> ContainsSupersededUpdates {
            get { return ManagementObject["ContainsSupersededUpdates"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["ContainsSupersededUpdates"] = value;}
        }

        public System.String CreatedBy {
            get { return ManagementObject["CreatedBy"] as System.String; }
            set { ManagementObject["CreatedBy"] = value;}
        }

        public System.Nullable<System.DateTime> DateCreated {
            // The null check is needed because WMI keeps these dates as CIM DATETIME strings
            // (yyyymmddHHMMSS.mmmmmmsUUU) and a missing value must come back as null rather than
            // going into the converter. ManagementDateTimeConverter.ToDateTime parses the string,
            // with its minute offset from UTC, into a DateTime.
            get {if (ManagementObject["DateCreated"] != null){
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateCreated"] as System.String);
                } else {return null;}
            }
            set { ManagementObject["DateCreated"] = value;}
        }

        public System.Nullable<System.DateTime> DateLastModified {
            // Follows the same null-then-convert pattern as DateCreated.
            get {if (ManagementObject["DateLastModified"] != null){
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["DateLastModified"] as System.String);
                } else {return null;}
            }
            set { ManagementObject["DateLastModified"] = value;}
        }

        public System.Nullable<System.DateTime> EffectiveDate {
            // Follows the same null-then-convert pattern as DateCreated.
            get {if (ManagementObject["EffectiveDate"] != null){
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["EffectiveDate"] as System.String);
                } else {return null;}
            }
            set { ManagementObject["EffectiveDate"] = value;}
        }

        public System.Nullable<System.UInt32> EULAAccepted {
            get { return ManagementObject["EULAAccepted"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["EULAAccepted"] = value;}
        }

        public System.Nullable<System.Boolean> EULAExists {
            get { return ManagementObject["EULAExists"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["EULAExists"] = value;}
        }

        public System.Nullable<System.DateTime> EULASignoffDate {
            // Follows the same null-then-convert pattern as DateCreated.
            get {if (ManagementObject["EULASignoffDate"] != null){
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["EULASignoffDate"] as System.String);
                } else {return null;}
            }
            set { ManagementObject["EULASignoffDate"] = value;}
        }

        public System.String EULASignoffUser {
            get { return ManagementObject["EULASignoffUser"] as System.String; }
            set { ManagementObject["EULASignoffUser"] = value;}
        }

        public System.Nullable<System.UInt32> ExecutionContext {
            get { return ManagementObject["ExecutionContext"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["ExecutionContext"] = value;}
        }

        public System.Nullable<System.Boolean> IsBundle {
            get { return ManagementObject["IsBundle"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsBundle"] = value;}
        }

        public System.Nullable<System.Boolean> IsDeployed {
            get { return ManagementObject["IsDeployed"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsDeployed"] = value;}
        }

        public System.Nullable<System.Boolean> IsDigest {
            get { return ManagementObject["IsDigest"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsDigest"] = value;}
        }

        public System.Nullable<System.Boolean> IsEnabled {
            get { return ManagementObject["IsEnabled"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsEnabled"] = value;}
        }

        public System.Nullable<System.Boolean> IsExpired {
            get { return ManagementObject["IsExpired"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsExpired"] = value;}
        }

        public System.Nullable<System.Boolean> IsHidden {
            get { return ManagementObject["IsHidden"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsHidden"] = value;}
        }

        public System.Nullable<System.Boolean> IsLatest {
            get { return ManagementObject["IsLatest"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsLatest"] = value;}
        }

        public System.Nullable<System.Boolean> IsProvisioned {
            get { return ManagementObject["IsProvisioned"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsProvisioned"] = value;}
        }

        public System.Nullable<System.Boolean> IsQuarantined {
            get { return ManagementObject["IsQuarantined"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsQuarantined"] = value;}
        }

        public System.Nullable<System.Boolean> IsSuperseded {
            get { return ManagementObject["IsSuperseded"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsSuperseded"] = value;}
        }

        public System.Nullable<System.Boolean> IsUserDefined {
            get { return ManagementObject["IsUserDefined"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsUserDefined"] = value;}
        }

        public System.Nullable<System.Boolean> IsVersionCompatible {
            get { return ManagementObject["IsVersionCompatible"] as System.Nullable<System.Boolean>; }
            set { ManagementObject["IsVersionCompatible"] = value;}
        }

        public System.String LastModifiedBy {
            get { return ManagementObject["LastModifiedBy"] as System.String; }
            set { ManagementObject["LastModifiedBy"] = value;}
        }

        public System.Nullable<System.DateTime> LastStatusTime {
            // Follows the same null-then-convert pattern as DateCreated.
            get {if (ManagementObject["LastStatusTime"] != null){
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastStatusTime"] as System.String);
                } else {return null;}
            }
            set { ManagementObject["LastStatusTime"] = value;}
        }

        public System.String[] LocalizedCategoryInstanceNames {
            get { return ManagementObject["LocalizedCategoryInstanceNames"] as System.String[]; }
            set { ManagementObject["LocalizedCategoryInstanceNames"] = value;}
        }

        public System.String LocalizedDescription {
            get { return ManagementObject["LocalizedDescription"] as System.String; }
            set { ManagementObject["LocalizedDescription"] = value;}
        }

        public System.String LocalizedDisplayName {
            get { return ManagementObject["LocalizedDisplayName"] as System.String; }
            set { ManagementObject["LocalizedDisplayName"] = value;}
        }

        public object[] LocalizedInformation {
            // Array covariance lets any array of a reference type, such as ManagementBaseObject[],
            // pass this `as object[]` cast, while an array of a value type such as uint[] would
            // give null.
            get { return ManagementObject["LocalizedInformation"] as object[]; }
            set { ManagementObject["LocalizedInformation"] = value;}
        }

        public System.String LocalizedInformativeURL {
            get { return ManagementObject["LocalizedInformativeURL"] as System.String; }
            set { ManagementObject["LocalizedInformativeURL"] = value;}
        }

        public System.Nullable<System.UInt32> LocalizedPropertyLocaleID {
            get { return ManagementObject["LocalizedPropertyLocaleID"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["LocalizedPropertyLocaleID"] = value;}
        }

        public System.Nullable<System.UInt32> ModelID {
            get { return ManagementObject["ModelID"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["ModelID"] = value;}
        }

        public System.String ModelName {
            get { return ManagementObject["ModelName"] as System.String; }
            set { ManagementObject["ModelName"] = value;}
        }

        public System.Nullable<System.UInt32> NumberOfCollectionsDeployed {
            get { return ManagementObject["NumberOfCollectionsDeployed"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["NumberOfCollectionsDeployed"] = value;}
        }

        public System.Nullable<System.UInt32> NumCompliant {
            get { return ManagementObject["NumCompliant"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["NumCompliant"] = value;}
        }

        public System.Nullable<System.UInt32> NumNonCompliant {
            get { return ManagementObject["NumNonCompliant"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["NumNonCompliant"] = value;}
        }

        public System.Nullable<System.UInt32> NumTotal {
            get { return ManagementObject["NumTotal"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["NumTotal"] = value;}
        }

        public System.Nullable<System.UInt32> NumUnknown {
            get { return ManagementObject["NumUnknown"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["NumUnknown"] = value;}
        }

        public System.Nullable<System.UInt32> PercentCompliant {
            get { return ManagementObject["PercentCompliant"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["PercentCompliant"] = value;}
        }

        public System.Nullable<System.UInt32> PermittedUses {
            get { return ManagementObject["PermittedUses"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["PermittedUses"] = value;}
        }

        public System.String[] PlatformCategoryInstance_UniqueIDs {
            get { return ManagementObject["PlatformCategoryInstance_UniqueIDs"] as System.String[]; }
            set { ManagementObject["PlatformCategoryInstance_UniqueIDs"] = value;}
        }

        public System.Nullable<System.UInt32> PlatformType {
            get { return ManagementObject["PlatformType"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["PlatformType"] = value;}
        }

        public object[] SDMPackageLocalizedData {
            // The same array covariance rule as LocalizedInformation decides whether this cast
            // gives an array or null.
            get { return ManagementObject["SDMPackageLocalizedData"] as object[]; }
            set { ManagementObject["SDMPackageLocalizedData"] = value;}
        }

        public System.Nullable<System.UInt32> SDMPackageVersion {
            get { return ManagementObject["SDMPackageVersion"] as System.Nullable<System.UInt32>; }
            set { ManagementObject["SDMPackageVersion"] = value;}
        }

        public System.String SDMPackageXML {
            get { return ManagementObject["SDMPackageXML"] as System.String; }
            set { ManagementObject["SDMPackageXML"] = value;}
        }

        public System.String[] SecuredScopeNames {
            get { return ManagementObject["SecuredScopeNames"] as System.String[]; }
            set { ManagementObject["SecuredScopeNames"] = value;}
        }

        public System.String SedoObjectVersion {
            get { return ManagementObject["SedoObjectVersion"] as System.String; }
            set { ManagementObject["SedoObjectVersion"] = value;}
        }

        public System.String SourceSite {
            get { return ManagementObject["SourceSite"] as System.String; }
            set { ManagementObject["SourceSite"] = value;}
        }

        public System.Nullable<System.UInt32>[] Updates {
            // The raw value has to be a uint[] for the cast to succeed, and each element is then
            // lifted to uint?. For example, {5, 9} becomes {5, 9} as nullable values. If the
            // property is null or of another array type, the `?.` operator stops the chain and the
            // getter returns null.
            get { return (ManagementObject["Updates"] as System.UInt32[])?.Select(u => (System.Nullable<System.UInt32>)u).ToArray(); }
            set { ManagementObject["Updates"] = value;}
        }

        /// <summary>
        /// Stores the given reference as it is, without checking for null or that it really is an
        /// SMS_AuthorizationList instance, so any mismatch shows up only when a property is read.
        /// </summary>
        public SMS_AuthorizationList(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// siteCode may be empty, in which case it is looked up on computerName, where "." names
        /// the local machine in WMI paths. Despite its name, connectTimeout is not applied to
        /// scope.Connect, only to the searcher, and it counts minutes. The result is a new list
        /// that is empty, not null, when nothing matches.
        /// </summary>
        public static IList<SMS_AuthorizationList> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<SMS_AuthorizationList> col = new List<SMS_AuthorizationList>();
            // IsNullOrEmpty also covers an explicit null, so null and "" both trigger the lookup.
            if (string.IsNullOrEmpty(siteCode))
            { siteCode = SiteServerHelper.GetSiteCode(computerName); }

            // The doubled backslashes in this interpolated (non-verbatim) string each produce one
            // backslash, so computerName "." and siteCode "ABC" give the path
            // \\.\root\sms\site_ABC.
            var scope = new ManagementScope($"\\\\{computerName}\\root\\sms\\site_{siteCode}");
            // Connecting explicitly here makes an unreachable host or a bad namespace throw before
            // any query is built.
            scope.Connect();

            var query = @"select * from SMS_AuthorizationList";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended word for word as a WQL where clause, so it must already
                // be valid WQL. For example, "IsExpired = 0" turns the query into "select * from
                // SMS_AuthorizationList where IsExpired = 0".
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            using (var searcher = new ManagementObjectSearcher(scope, q))
            {
                // The TimeSpan constructor takes hours, minutes and seconds, so the default of 20
                // becomes a 20-minute timeout for the query.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    // Results are added in the order the searcher yields them, and each wrapper
                    // keeps the ManagementObject reference from this enumeration.
                    foreach (ManagementObject queryObj in results)
                    {
                        col.Add(new SMS_AuthorizationList(queryObj));
                    }
                }
            }

            return col;
        }


        /// <summary>
        /// Invokes the class-level WMI method for one CI_ID, and null is passed through as a null
        /// argument. The site code is resolved the same way as in GetInstances, but no timeout is
        /// set and no explicit Connect is made, so connection settings stay at their library
        /// defaults.
        /// </summary>
        public static Int32? RunAuthListStatusSummarization(UInt32? CI_ID, string siteCode = "", string computerName = ".")
        {
            if (string.IsNullOrEmpty(siteCode)) {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            // The path joins the namespace and the class name with a colon, for example
            // \\.\root\sms\site_ABC:SMS_AuthorizationList, so the ManagementClass stands for the
            // class itself and not for an instance.
            var classInstance = new ManagementClass($"\\\\{computerName}\\root\\sms\\site_{siteCode}:SMS_AuthorizationList");

            // The ManagementClass binds to WMI lazily, so this call is the first to reach the
            // server, and path or connection errors surface here. The returned object holds the
            // method's declared input parameters, which are then filled by name.
            var inParams = classInstance.GetMethodParameters("RunAuthListStatusSummarization");
            inParams["CI_ID"] = CI_ID;

            // InvokeMethod returns the out-parameters object, and its ReturnValue is unboxed with
            // `as Int32?`. This gives null if the provider returns no value or boxes it as a type
            // other than Int32. Any provider error is raised by InvokeMethod itself rather than
            // reflected in this result.
            return classInstance.InvokeMethod("RunAuthListStatusSummarization", inParams, null)["ReturnValue"] as Int32?;
        }
    }
}
