/*
 * Wraps one WMI object from the site namespace root\sms\site_<code> so its properties read and
 * write as typed C# values, and adds static calls that query or invoke that class on a server.
 * Every property goes through the single ManagementObject field: reads unbox or convert the raw
 * value, and writes store into that in-memory object. GetInstances connects a ManagementScope,
 * runs a WQL select with an optional where clause and wraps each row. VerifyPackage and
 * CancelDistribution instead bind a ManagementClass and call the named static method with two
 * in-parameters. All three take the site code from SiteServerHelper.GetSiteCode when the caller
 * leaves it empty.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro
{
    namespace root.sms.site
    {
        public class SMS_DistributionPoint
        {
            /// <summary>
            /// Backs every property below, so reassigning it re-points all of them at once. Nothing
            /// checks it for null, so a null object throws NullReferenceException on the first
            /// property access.
            /// </summary>
            public ManagementObject ManagementObject { get; set; }
            /// <summary>
            /// SMS_DistributionPoint BitsEnabled
            /// </summary>
            public Nullable<bool> BitsEnabled
            {
                // `as Nullable<bool>` gives a value only when the stored object is a boxed bool. A
                // null WMI value, or any other boxed type, reads as null rather than throwing. A
                // property name the class lacks makes the indexer itself throw
                // ManagementException.
                get { return ManagementObject["BitsEnabled"] as Nullable<bool>; }
                // Changes only the local copy held in ManagementObject. Nothing here calls Put, so
                // the provider sees the change only after a caller commits the object. A null
                // Nullable<bool> boxes to a null reference and clears the property.
                set { ManagementObject["BitsEnabled"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint IsPeerDP
            /// </summary>
            public Nullable<bool> IsPeerDP
            {
                get { return ManagementObject["IsPeerDP"] as Nullable<bool>; }
                set { ManagementObject["IsPeerDP"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint IsProtected
            /// </summary>
            public Nullable<bool> IsProtected
            {
                get { return ManagementObject["IsProtected"] as Nullable<bool>; }
                set { ManagementObject["IsProtected"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint ISVData
            /// </summary>
            public Nullable<byte>[] ISVData
            {
                get
                {
                    // The raw value goes unchanged to SiteServerHelper.ToNullableBytes, which
                    // decides the shape of the returned array. The setter stores the given array
                    // as it is.
                    return MelvoTro.root.sms.site.SiteServerHelper.ToNullableBytes(ManagementObject["ISVData"]);
                }
                set { ManagementObject["ISVData"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint ISVDataSize
            /// </summary>
            public Nullable<uint> ISVDataSize
            {
                // Unboxing needs the exact type: a boxed uint 4096 reads as 4096, but a boxed int
                // or ulong holding the same number reads as null.
                get { return ManagementObject["ISVDataSize"] as Nullable<uint>; }
                set { ManagementObject["ISVDataSize"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint LastRefreshTime
            /// </summary>
            public Nullable<DateTime> LastRefreshTime
            {
                get
                {
                    // WMI returns datetimes as DMTF strings shaped yyyymmddHHMMSS.mmmmmmsUUU. The
                    // null check therefore comes first, and only a present value is parsed by
                    // ManagementDateTimeConverter, which applies the string's UTC offset and
                    // yields a local DateTime.
                    if (ManagementObject["LastRefreshTime"] != null)
                        return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastRefreshTime"] as string);
                    else
                        return null;
                }
                // Mirrors the getter: a value is formatted back into a DMTF string before it is
                // stored, and a null Nullable<DateTime> stores null.
                set { ManagementObject["LastRefreshTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
            }
            /// <summary>
            /// SMS_DistributionPoint ObjectTypeID
            /// </summary>
            public Nullable<uint> ObjectTypeID
            {
                get { return ManagementObject["ObjectTypeID"] as Nullable<uint>; }
                set { ManagementObject["ObjectTypeID"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint PackageID
            /// </summary>
            public string PackageID
            {
                get { return ManagementObject["PackageID"] as string; }
                set { ManagementObject["PackageID"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint PackageType
            /// </summary>
            public Nullable<uint> PackageType
            {
                get { return ManagementObject["PackageType"] as Nullable<uint>; }
                set { ManagementObject["PackageType"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint RefreshNow
            /// </summary>
            public Nullable<bool> RefreshNow
            {
                get { return ManagementObject["RefreshNow"] as Nullable<bool>; }
                set { ManagementObject["RefreshNow"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint ResourceType
            /// </summary>
            public string ResourceType
            {
                get { return ManagementObject["ResourceType"] as string; }
                set { ManagementObject["ResourceType"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint SecureObjectID
            /// </summary>
            public string SecureObjectID
            {
                get { return ManagementObject["SecureObjectID"] as string; }
                set { ManagementObject["SecureObjectID"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint ServerNALPath
            /// </summary>
            public string ServerNALPath
            {
                get { return ManagementObject["ServerNALPath"] as string; }
                set { ManagementObject["ServerNALPath"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint SiteCode
            /// </summary>
            public string SiteCode
            {
                get { return ManagementObject["SiteCode"] as string; }
                set { ManagementObject["SiteCode"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint SiteName
            /// </summary>
            public string SiteName
            {
                get { return ManagementObject["SiteName"] as string; }
                set { ManagementObject["SiteName"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint SourceSite
            /// </summary>
            public string SourceSite
            {
                get { return ManagementObject["SourceSite"] as string; }
                set { ManagementObject["SourceSite"] = value; }
            }
            /// <summary>
            /// SMS_DistributionPoint Status
            /// </summary>
            public Nullable<uint> Status
            {
                get { return ManagementObject["Status"] as Nullable<uint>; }
                set { ManagementObject["Status"] = value; }
            }
            /// <summary>
            /// Stores the object without copying or checking it. GetInstances calls this once for
            /// each search result.
            /// </summary>
            public SMS_DistributionPoint(ManagementObject obj)
            {
                ManagementObject = obj;
            }
            /// <summary>
            /// Retrieve instances of SMS_DistributionPoint
            /// </summary>
            /// <param name="siteCode">
            /// Site code to be specified within string, for example: "CON". If not provided, it will attempt to detect site code from provider on specified server.
            /// </param>
            /// <param name="computerName">
            /// Server name within string, for example "."
            /// </param>
            /// <param name="filter">
            /// WQL filter, for example: "SerialNumber is not null"
            /// </param>
            /// <param name="connectTimeout">
            /// Number of minutes before timeout.
            /// </param>
            public static IList<SMS_DistributionPoint> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<SMS_DistributionPoint> results = new List<SMS_DistributionPoint>();
                // A null or an empty site code both trigger the lookup on the same computer that
                // is queried next. The path below therefore gets either the caller's code or
                // SiteServerHelper's result.
                if (string.IsNullOrEmpty(siteCode))
                {
                    siteCode = SiteServerHelper.GetSiteCode(computerName);
                }
                // With computerName "." and siteCode "P01" this yields \\.\root\sms\site_P01, the
                // local machine's site namespace.
                ManagementScope scope = new ManagementScope((@"\\" + computerName) + ("\\" + ("root\\sms\\site_" + siteCode)));
                // Connecting before the searcher exists makes a wrong server, an unknown site code
                // or denied access fail here with an exception, before any query runs.
                scope.Connect();
                string query = "select * from SMS_DistributionPoint";
                if (!(string.IsNullOrEmpty(filter)))
                {
                    // The filter is appended verbatim: "SiteCode = 'P01'" gives select * from
                    // SMS_DistributionPoint where SiteCode = 'P01'. Quoting and escaping inside
                    // the filter are up to the caller.
                    query = query + " where " + filter;
                }
                ObjectQuery objectQuery = new ObjectQuery(query);
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
                {
                    // The arguments are TimeSpan(hours, minutes, seconds), so the default 20 means
                    // twenty minutes. The limit bounds only the searcher's enumeration; the
                    // Connect call above used the scope's default options.
                    searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                    using (ManagementObjectCollection queryResults = searcher.Get())
                    {
                        foreach (ManagementObject queryObj in queryResults)
                        {
                            results.Add(new SMS_DistributionPoint(queryObj));
                        }
                    }
                }
                // The list is empty, not null, when nothing matches.
                return results;
            }
            /// <summary>
            /// SMS_DistributionPoint VerifyPackage
            /// </summary>
            public static Nullable<int> VerifyPackage(string NALPath, string PackageId, string computerName = ".", string siteCode = "")
            {
                if(string.IsNullOrEmpty(siteCode))
                {
                    siteCode = SiteServerHelper.GetSiteCode(computerName);
                }
                // The :SMS_DistributionPoint suffix binds the class rather than an instance, so
                // the call below is a static WMI method call. The ManagementClass connects on
                // first use, since no Connect is made here. Unlike GetInstances, computerName
                // comes before siteCode, which matters to callers passing arguments by position.
                ManagementClass mgmtClass = new ManagementClass((@"\\" + computerName) + ("\\" + ("root\\sms\\site_" + siteCode + ":SMS_DistributionPoint")));
                ManagementBaseObject methodParameters = mgmtClass.GetMethodParameters("VerifyPackage");
                methodParameters["NALPath"] = NALPath;
                methodParameters["PackageId"] = PackageId;
                // Null options means the default invoke options. The returned object carries the
                // method's out-parameters.
                ManagementBaseObject results = mgmtClass.InvokeMethod("VerifyPackage", methodParameters, null);
                // `as Nullable<int>` yields a number only for a boxed Int32. A missing
                // ReturnValue, or one boxed as another integer type, reads as null, so null here
                // means no usable result, not success.
                return results["ReturnValue"] as Nullable<int>;
            }
            /// <summary>
            /// SMS_DistributionPoint CancelDistribution
            /// </summary>
            public static Nullable<int> CancelDistribution(string NALPath, string PackageId, string computerName = ".", string siteCode = "")
            {
                if(string.IsNullOrEmpty(siteCode))
                {
                    siteCode = SiteServerHelper.GetSiteCode(computerName);
                }
                ManagementClass mgmtClass = new ManagementClass((@"\\" + computerName) + ("\\" + ("root\\sms\\site_" + siteCode + ":SMS_DistributionPoint")));
                ManagementBaseObject methodParameters = mgmtClass.GetMethodParameters("CancelDistribution");
                methodParameters["NALPath"] = NALPath;
                methodParameters["PackageId"] = PackageId;
                ManagementBaseObject results = mgmtClass.InvokeMethod("CancelDistribution", methodParameters, null);
                return results["ReturnValue"] as Nullable<int>;
            }
        }
    }
}
