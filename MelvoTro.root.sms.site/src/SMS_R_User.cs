/*
 * Presents one user-resource row from the site namespace root\sms\site_<code> as a typed object,
 * and provides a static query that returns such rows. Each property reads or writes the single
 * ManagementObject by name and converts on read. Numbers use exact-type unboxing, text and text
 * lists use `as string` or `as string[]`, CreationDate is parsed from a DMTF string, and
 * ObjectGUID goes through SiteServerHelper.ToNullableBytes. GetInstances resolves a missing site
 * code, connects to the namespace, runs select * with an optional where clause and wraps each
 * result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro
{
    namespace root.sms.site
    {
        public class SMS_R_User
        {
            /// <summary>
            /// Every accessor indexes this by a fixed name. It is not null-checked, so a null
            /// object fails on the first property use.
            /// </summary>
            public ManagementObject ManagementObject { get; set; }
            public string SID
            {
                // Returns the stored string, or null when the value is absent or is not a string.
                get { return ManagementObject["SID"] as string; }
                set { ManagementObject["SID"] = value; }
            }
            /// <summary>
            /// SMS_R_User UniqueUserName
            /// </summary>
            public string UniqueUserName
            {
                get { return ManagementObject["UniqueUserName"] as string; }
                set { ManagementObject["UniqueUserName"] = value; }
            }
            /// <summary>
            /// SMS_R_User UserAccountControl
            /// </summary>
            public Nullable<uint> UserAccountControl
            {
                get { return ManagementObject["UserAccountControl"] as Nullable<uint>; }
                set { ManagementObject["UserAccountControl"] = value; }
            }
            /// <summary>
            /// SMS_R_User UserContainerName
            /// </summary>
            public string[] UserContainerName
            {
                // `as string[]` yields an array only when the stored value is a string array. An
                // absent value reads as null, not as an empty array, so test for null before
                // looping.
                get { return ManagementObject["UserContainerName"] as string[]; }
                set { ManagementObject["UserContainerName"] = value; }
            }
            /// <summary>
            /// SMS_R_User UserGroupName
            /// </summary>
            public string[] UserGroupName
            {
                get { return ManagementObject["UserGroupName"] as string[]; }
                set { ManagementObject["UserGroupName"] = value; }
            }
            /// <summary>
            /// SMS_R_User UserName
            /// </summary>
            public string UserName
            {
                get { return ManagementObject["UserName"] as string; }
                set { ManagementObject["UserName"] = value; }
            }
            /// <summary>
            /// SMS_R_User UserOUName
            /// </summary>
            public string[] UserOUName
            {
                get { return ManagementObject["UserOUName"] as string[]; }
                set { ManagementObject["UserOUName"] = value; }
            }
            /// <summary>
            /// SMS_R_User UserPrincipalName
            /// </summary>
            public string UserPrincipalName
            {
                get { return ManagementObject["UserPrincipalName"] as string; }
                set { ManagementObject["UserPrincipalName"] = value; }
            }
            /// <summary>
            /// SMS_R_User WindowsNTDomain
            /// </summary>
            public string WindowsNTDomain
            {
                get { return ManagementObject["WindowsNTDomain"] as string; }
                set { ManagementObject["WindowsNTDomain"] = value; }
            }
            /// <summary>
            /// SMS_R_User AgentName
            /// </summary>
            public string[] AgentName
            {
                // A null array and an empty array are different results: null means nothing usable
                // was stored, while length 0 means an empty list was stored.
                get { return ManagementObject["AgentName"] as string[]; }
                set { ManagementObject["AgentName"] = value; }
            }
            /// <summary>
            /// SMS_R_User AgentSite
            /// </summary>
            public string[] AgentSite
            {
                get { return ManagementObject["AgentSite"] as string[]; }
                set { ManagementObject["AgentSite"] = value; }
            }
            /// <summary>
            /// SMS_R_User CreationDate
            /// </summary>
            public Nullable<DateTime> CreationDate
            {
                get
                {
                    // The null check comes first, so a user with no CreationDate reads as null.
                    // Otherwise the DMTF string is parsed by ManagementDateTimeConverter into a
                    // local DateTime.
                    if (ManagementObject["CreationDate"] != null)
                        return ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string);
                    else
                        return null;
                }
                set { ManagementObject["CreationDate"] = value; }
            }
            /// <summary>
            /// SMS_R_User DistinguishedName
            /// </summary>
            public string DistinguishedName
            {
                get { return ManagementObject["DistinguishedName"] as string; }
                set { ManagementObject["DistinguishedName"] = value; }
            }
            /// <summary>
            /// SMS_R_User FullDomainName
            /// </summary>
            public string FullDomainName
            {
                get { return ManagementObject["FullDomainName"] as string; }
                set { ManagementObject["FullDomainName"] = value; }
            }
            /// <summary>
            /// SMS_R_User FullUserName
            /// </summary>
            public string FullUserName
            {
                get { return ManagementObject["FullUserName"] as string; }
                set { ManagementObject["FullUserName"] = value; }
            }
            /// <summary>
            /// SMS_R_User Mail
            /// </summary>
            public string Mail
            {
                get { return ManagementObject["Mail"] as string; }
                set { ManagementObject["Mail"] = value; }
            }
            /// <summary>
            /// SMS_R_User Name
            /// </summary>
            public string Name
            {
                get { return ManagementObject["Name"] as string; }
                set { ManagementObject["Name"] = value; }
            }
            /// <summary>
            /// SMS_R_User NetworkOperatingSystem
            /// </summary>
            public string NetworkOperatingSystem
            {
                get { return ManagementObject["NetworkOperatingSystem"] as string; }
                set { ManagementObject["NetworkOperatingSystem"] = value; }
            }
            /// <summary>
            /// SMS_R_User ObjectGUID
            /// </summary>
            public Nullable<byte>[] ObjectGUID
            {
                get
                {
                    // The raw value is handed to SiteServerHelper.ToNullableBytes, which decides
                    // the array's shape. The setter stores the given array unchanged.
                    return MelvoTro.root.sms.site.SiteServerHelper.ToNullableBytes(ManagementObject["ObjectGUID"]);
                }
                set { ManagementObject["ObjectGUID"] = value; }
            }
            /// <summary>
            /// SMS_R_User PrimaryGroupID
            /// </summary>
            public Nullable<uint> PrimaryGroupID
            {
                get { return ManagementObject["PrimaryGroupID"] as Nullable<uint>; }
                set { ManagementObject["PrimaryGroupID"] = value; }
            }
            /// <summary>
            /// SMS_R_User ResourceId
            /// </summary>
            public Nullable<uint> ResourceId
            {
                // Looked up as "ResourceId" with a lower-case d. The string, not the C# name, must
                // match the class's property.
                get { return ManagementObject["ResourceId"] as Nullable<uint>; }
                set { ManagementObject["ResourceId"] = value; }
            }
            /// <summary>
            /// SMS_R_User ResourceType
            /// </summary>
            public Nullable<uint> ResourceType
            {
                // A uint here, while SMS_DistributionPoint reads its own ResourceType as a string.
                // Each wrapper's cast follows its own class, so the values are not
                // interchangeable.
                get { return ManagementObject["ResourceType"] as Nullable<uint>; }
                set { ManagementObject["ResourceType"] = value; }
            }
            /// <summary>
            /// SMS_R_User SecurityGroupName
            /// </summary>
            public string[] SecurityGroupName
            {
                get { return ManagementObject["SecurityGroupName"] as string[]; }
                set { ManagementObject["SecurityGroupName"] = value; }
            }
            /// <summary>
            /// Wraps the given object as it is. GetInstances calls this once per result, and any
            /// caller holding a matching ManagementObject can do the same.
            /// </summary>
            public SMS_R_User(ManagementObject obj)
            {
                ManagementObject = obj;
            }
            /// <summary>
            /// Retrieve instances of SMS_R_User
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
            public static IList<SMS_R_User> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<SMS_R_User> results = new List<SMS_R_User>();
                // A null or empty site code is resolved against the same computerName that is
                // queried below.
                if (string.IsNullOrEmpty(siteCode))
                {
                    siteCode = SiteServerHelper.GetSiteCode(computerName);
                }
                // For computerName "." and siteCode "P01" the scope is \\.\root\sms\site_P01.
                ManagementScope scope = new ManagementScope((@"\\" + computerName) + ("\\" + ("root\\sms\\site_" + siteCode)));
                // Throws here if the namespace cannot be reached, before any query is built.
                scope.Connect();
                string query = "select * from SMS_R_User";
                if (!(string.IsNullOrEmpty(filter)))
                {
                    // The filter becomes a verbatim where clause: "Mail is not null" gives select
                    // * from SMS_R_User where Mail is not null.
                    query = query + " where " + filter;
                }
                ObjectQuery objectQuery = new ObjectQuery(query);
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
                {
                    // The value is in minutes, so the default 20 sets a twenty-minute limit on the
                    // search. The Connect call above is not covered by it.
                    searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                    using (ManagementObjectCollection objects = searcher.Get())
                    {
                        foreach (ManagementObject queryObj in objects)
                        {
                            // Adds one wrapper per user row, in collection order.
                            results.Add(new SMS_R_User(queryObj));
                        }
                    }
                }
                // The list is empty when nothing matches, never null.
                return results;
            }
        }
    }
}
