/*
 * Wraps one WMI instance of SMS_StateMigration in typed properties that are read and written
 * through the held ManagementObject, and adds calls to the class's WMI methods. GetInstances
 * queries the site namespace on a computer and wraps each result. AddAssociation, AddAssociationEx
 * and DeleteAssociation are static: each binds a ManagementClass to the class path, invokes the
 * method there and returns its ReturnValue. GetEncryptDecryptKey is invoked on the held instance,
 * and its output comes back in the nested return-value type. Every static call looks up the site
 * code first when none is given.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.sms.site
{
    public class SMS_StateMigration
    {
        /// <summary>
        /// Must be set before any property or GetEncryptDecryptKey is used; the static methods do
        /// not touch it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? MigrationBehavior
        {
            get
            {
                return ManagementObject["MigrationBehavior"] as uint?;
            }
            set
            {
                ManagementObject["MigrationBehavior"] =  value;
            }
        }

        public string MigrationID
        {
            get
            {
                return ManagementObject["MigrationID"] as string;
            }
            set
            {
                ManagementObject["MigrationID"] =  value;
            }
        }

        public uint? MigrationStatus
        {
            get
            {
                return ManagementObject["MigrationStatus"] as uint?;
            }
            set
            {
                ManagementObject["MigrationStatus"] =  value;
            }
        }

        public uint? MigrationType
        {
            get
            {
                return ManagementObject["MigrationType"] as uint?;
            }
            set
            {
                ManagementObject["MigrationType"] =  value;
            }
        }

        public uint? RestoreClientResourceID
        {
            get
            {
                return ManagementObject["RestoreClientResourceID"] as uint?;
            }
            set
            {
                ManagementObject["RestoreClientResourceID"] =  value;
            }
        }

        public string RestoreLastLogonUserDomain
        {
            get
            {
                return ManagementObject["RestoreLastLogonUserDomain"] as string;
            }
            set
            {
                ManagementObject["RestoreLastLogonUserDomain"] =  value;
            }
        }

        public string RestoreLastLogonUserName
        {
            get
            {
                return ManagementObject["RestoreLastLogonUserName"] as string;
            }
            set
            {
                ManagementObject["RestoreLastLogonUserName"] =  value;
            }
        }

        public string RestoreMACAddresses
        {
            get
            {
                return ManagementObject["RestoreMACAddresses"] as string;
            }
            set
            {
                ManagementObject["RestoreMACAddresses"] =  value;
            }
        }

        public string RestoreName
        {
            get
            {
                return ManagementObject["RestoreName"] as string;
            }
            set
            {
                ManagementObject["RestoreName"] =  value;
            }
        }

        public string SiteCode
        {
            get
            {
                return ManagementObject["SiteCode"] as string;
            }
            set
            {
                ManagementObject["SiteCode"] =  value;
            }
        }

        public uint? SourceClientResourceID
        {
            get
            {
                return ManagementObject["SourceClientResourceID"] as uint?;
            }
            set
            {
                ManagementObject["SourceClientResourceID"] =  value;
            }
        }

        public string SourceLastLogonUserDomain
        {
            get
            {
                return ManagementObject["SourceLastLogonUserDomain"] as string;
            }
            set
            {
                ManagementObject["SourceLastLogonUserDomain"] =  value;
            }
        }

        public string SourceLastLogonUserName
        {
            get
            {
                return ManagementObject["SourceLastLogonUserName"] as string;
            }
            set
            {
                ManagementObject["SourceLastLogonUserName"] =  value;
            }
        }

        public string SourceMACAddresses
        {
            get
            {
                return ManagementObject["SourceMACAddresses"] as string;
            }
            set
            {
                ManagementObject["SourceMACAddresses"] =  value;
            }
        }

        public string SourceName
        {
            get
            {
                return ManagementObject["SourceName"] as string;
            }
            set
            {
                ManagementObject["SourceName"] =  value;
            }
        }

        public DateTime? StoreCreationDate
        {
            get
            {
                // A WMI null maps to null; any other value is read as a DMTF string and converted,
                // which throws if the string is not in that form. StoreDeletionDate and
                // StoreReleaseDate read the same way.
                return ManagementObject["StoreCreationDate"] != null ? (DateTime?) ManagementDateTimeConverter.ToDateTime(ManagementObject["StoreCreationDate"] as string) : null;
            }
            set
            {
                ManagementObject["StoreCreationDate"] =  value;
            }
        }

        public DateTime? StoreDeletionDate
        {
            get
            {
                return ManagementObject["StoreDeletionDate"] != null ? (DateTime?) ManagementDateTimeConverter.ToDateTime(ManagementObject["StoreDeletionDate"] as string) : null;
            }
            set
            {
                ManagementObject["StoreDeletionDate"] =  value;
            }
        }

        public string StorePath
        {
            get
            {
                return ManagementObject["StorePath"] as string;
            }
            set
            {
                ManagementObject["StorePath"] =  value;
            }
        }

        public DateTime? StoreReleaseDate
        {
            get
            {
                return ManagementObject["StoreReleaseDate"] != null ? (DateTime?) ManagementDateTimeConverter.ToDateTime(ManagementObject["StoreReleaseDate"] as string) : null;
            }
            set
            {
                ManagementObject["StoreReleaseDate"] =  value;
            }
        }

        /// <summary>
        /// Typed as object[], so callers must cast each element themselves; a null or non-array
        /// value gives null.
        /// </summary>
        public object[] UserNames
        {
            get
            {
                return ManagementObject["UserNames"] as object[];
            }
            set
            {
                ManagementObject["UserNames"] =  value;
            }
        }

        /// <summary>
        /// Stores obj as is, with no null check.
        /// </summary>
        public SMS_StateMigration(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Follows the same steps as SMS_R_System.GetInstances, with this class name in the query:
        /// it resolves the site code if it is empty, connects, adds the optional where clause and
        /// wraps each result.
        /// </summary>
        public static IList<SMS_StateMigration> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<SMS_StateMigration>();
            if (String.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\sms\\site_" + siteCode);
            scope.Connect();
            var query = "select * from SMS_StateMigration";
            if (!String.IsNullOrEmpty(filter)) {
                query = query + " where " + filter;
            }
            var wmiQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, wmiQuery))
            {
                // connectTimeout is read as minutes, so 20 gives a 20-minute search limit.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var wmiObjects = searcher.Get())
                {
                    foreach (ManagementObject WmiObject in wmiObjects)
                    {
                        result.Add(new SMS_StateMigration(WmiObject));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the class-level AddAssociation method for a pair of resource IDs and needs no
        /// instance, which is why it is static. It returns the method's ReturnValue, or null when
        /// that output value is null or not boxed as int.
        /// </summary>
        public static int? AddAssociation(uint? RestoreClientResourceID, uint? SourceClientResourceID, SMS_StateMigrationUserNames[][] UserNames, string siteCode = "", string computerName = ".")
        {
            if (String.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            // The path appends :SMS_StateMigration to the namespace, so computer "." and site
            // "ABC" give \\.\root\sms\site_ABC:SMS_StateMigration. The class object is disposed
            // when the call returns, after the output has been read.
            using (var classInstance = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_StateMigration"))
            {
                // GetMethodParameters returns an object holding the method's declared inputs, so
                // each name assigned below must match one of them or the indexer throws.
                var inParams = classInstance.GetMethodParameters("AddAssociation");
                inParams["RestoreClientResourceID"] = RestoreClientResourceID;
                inParams["SourceClientResourceID"] = SourceClientResourceID;
                // The jagged array is assigned to the parameter as given.
                inParams["UserNames"] = UserNames;
                // Null options means the default invoke options are used. An error from WMI itself
                // raises ManagementException, while a failure reported by the method shows only in
                // ReturnValue.
                var outParams = classInstance.InvokeMethod("AddAssociation", inParams, null);
                return outParams["ReturnValue"] as int?;
                }
        }

        /// <summary>
        /// Same flow as AddAssociation, but only the two resource IDs are sent, to
        /// DeleteAssociation.
        /// </summary>
        public static int? DeleteAssociation(uint? RestoreClientResourceID, uint? SourceClientResourceID, string siteCode = "", string computerName = ".")
        {
            if (String.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            using (var classInstance = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_StateMigration"))
            {
                var inParams = classInstance.GetMethodParameters("DeleteAssociation");
                inParams["RestoreClientResourceID"] = RestoreClientResourceID;
                inParams["SourceClientResourceID"] = SourceClientResourceID;
                var outParams = classInstance.InvokeMethod("DeleteAssociation", inParams, null);
                return outParams["ReturnValue"] as int?;
                }
        }

        /// <summary>
        /// Instance method: it invokes GetEncryptDecryptKey on the held ManagementObject, so that
        /// object must come from WMI with a path, such as one returned by GetInstances. The whole
        /// output object is wrapped so that both key and ReturnValue can be read.
        /// </summary>
        public SMS_StateMigration_GetEncryptDecryptKeyReturnValue GetEncryptDecryptKey()
        {
            var inParams = ManagementObject.GetMethodParameters("GetEncryptDecryptKey");
            return new SMS_StateMigration_GetEncryptDecryptKeyReturnValue(ManagementObject.InvokeMethod("GetEncryptDecryptKey", inParams, null));
        }

        /// <summary>
        /// A thin view over the output parameters of GetEncryptDecryptKey; its setters change only
        /// that local output object.
        /// </summary>
        public class SMS_StateMigration_GetEncryptDecryptKeyReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string key
            {
                get
                {
                    return ManagementBaseObject["key"] as string;
                }
                set
                {
                    ManagementBaseObject["key"] =  value;
                }
            }

            /// <summary>
            /// Read with as int?, so a value of another type comes back as null.
            /// </summary>
            public int? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as int?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] =  value;
                }
            }

            public SMS_StateMigration_GetEncryptDecryptKeyReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Same flow as AddAssociation with an extra MigrationBehavior input, passed to
        /// AddAssociationEx. Its accepted values are defined by the WMI method and are not checked
        /// here.
        /// </summary>
        public static int? AddAssociationEx(uint? MigrationBehavior, uint? RestoreClientResourceID, uint? SourceClientResourceID, SMS_StateMigrationUserNames[][] UserNames, string siteCode = "", string computerName = ".")
        {
            if (String.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }
            using (var classInstance = new ManagementClass("\\\\" + computerName + "\\root\\sms\\site_" + siteCode + ":SMS_StateMigration"))
            {
                var inParams = classInstance.GetMethodParameters("AddAssociationEx");
                inParams["MigrationBehavior"] = MigrationBehavior;
                inParams["RestoreClientResourceID"] = RestoreClientResourceID;
                inParams["SourceClientResourceID"] = SourceClientResourceID;
                inParams["UserNames"] = UserNames;
                var outParams = classInstance.InvokeMethod("AddAssociationEx", inParams, null);
                return outParams["ReturnValue"] as int?;
                }
        }
    }
}
