/*
 * Wraps one WMI MSFT_FileShare instance from the Root\Microsoft\Windows\Storage namespace and
 * exposes its properties and methods as typed C# members. GetInstances connects to a local or
 * remote machine, runs a WQL select with an optional where clause, and wraps each returned
 * ManagementObject in this class. Every property reads or writes that same underlying object by
 * property name. Each share operation follows one pattern: fetch the method's input-parameter
 * object, fill in the arguments, invoke the method synchronously, and wrap the out-parameters in a
 * nested return-value class whose members read fields from that out-parameter object by name.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.microsoft.windows.storage
{
    // The path for WMI class
    // Root/Microsoft/Windows/Storage:MSFT_FileShare
    public class MSFT_FileShare
    {
        /// <summary>
        /// The backing WMI instance that every property and method below dereferences. If it is
        /// null, any member access throws NullReferenceException. Assigning a different instance
        /// retargets the whole wrapper.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Each property follows the same pattern: the getter indexes the WMI object by property
        /// name and converts with "as", so an absent or null value yields null instead of throwing.
        /// The setter changes only the in-memory instance, which System.Management commits to the
        /// provider only when Put is called.
        /// </summary>
        public System.Nullable<System.Boolean> ContinuouslyAvailable
        {
            get
            {
                return ManagementObject["ContinuouslyAvailable"] as System.Nullable<System.Boolean>;
            }
            set
            {
                ManagementObject["ContinuouslyAvailable"] = value;
            }
        }

        public System.String Description
        {
            get
            {
                return ManagementObject["Description"] as System.String;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        public System.Nullable<System.Boolean> EncryptData
        {
            get
            {
                return ManagementObject["EncryptData"] as System.Nullable<System.Boolean>;
            }
            set
            {
                ManagementObject["EncryptData"] = value;
            }
        }

        /// <summary>
        /// Kept as the raw unsigned number reported by the provider; this class does not map it to
        /// named values.
        /// </summary>
        public System.Nullable<System.UInt32> FileSharingProtocol
        {
            get
            {
                return ManagementObject["FileSharingProtocol"] as System.Nullable<System.UInt32>;
            }
            set
            {
                ManagementObject["FileSharingProtocol"] = value;
            }
        }

        /// <summary>
        /// Also a raw number; callers interpret the code themselves.
        /// </summary>
        public System.Nullable<System.UInt32> HealthStatus
        {
            get
            {
                return ManagementObject["HealthStatus"] as System.Nullable<System.UInt32>;
            }
            set
            {
                ManagementObject["HealthStatus"] = value;
            }
        }

        public System.String Name
        {
            get
            {
                return ManagementObject["Name"] as System.String;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public System.String ObjectId
        {
            get
            {
                return ManagementObject["ObjectId"] as System.String;
            }
            set
            {
                ManagementObject["ObjectId"] = value;
            }
        }

        public System.Nullable<System.UInt32>[] OperationalStatus
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]);
            }
            set
            {
                ManagementObject["OperationalStatus"] = value;
            }
        }

        /// <summary>
        /// The four PassThrough properties are plain strings passed through unchanged from the
        /// instance.
        /// </summary>
        public System.String PassThroughClass
        {
            get
            {
                return ManagementObject["PassThroughClass"] as System.String;
            }
            set
            {
                ManagementObject["PassThroughClass"] = value;
            }
        }

        public System.String PassThroughIds
        {
            get
            {
                return ManagementObject["PassThroughIds"] as System.String;
            }
            set
            {
                ManagementObject["PassThroughIds"] = value;
            }
        }

        public System.String PassThroughNamespace
        {
            get
            {
                return ManagementObject["PassThroughNamespace"] as System.String;
            }
            set
            {
                ManagementObject["PassThroughNamespace"] = value;
            }
        }

        public System.String PassThroughServer
        {
            get
            {
                return ManagementObject["PassThroughServer"] as System.String;
            }
            set
            {
                ManagementObject["PassThroughServer"] = value;
            }
        }

        /// <summary>
        /// Raw numeric state, handled the same way as HealthStatus.
        /// </summary>
        public System.Nullable<System.UInt32> ShareState
        {
            get
            {
                return ManagementObject["ShareState"] as System.Nullable<System.UInt32>;
            }
            set
            {
                ManagementObject["ShareState"] = value;
            }
        }

        public System.String UniqueId
        {
            get
            {
                return ManagementObject["UniqueId"] as System.String;
            }
            set
            {
                ManagementObject["UniqueId"] = value;
            }
        }

        public System.String VolumeRelativePath
        {
            get
            {
                return ManagementObject["VolumeRelativePath"] as System.String;
            }
            set
            {
                ManagementObject["VolumeRelativePath"] = value;
            }
        }

        /// <summary>
        /// Stores the given object as is, without a null check or a copy, so a null argument fails
        /// only at the first member access.
        /// </summary>
        public MSFT_FileShare(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class
        public static IList<MSFT_FileShare> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Results accumulate here. A query that matches nothing returns an empty list, never
            // null.
            var mcol = new List<MSFT_FileShare>();
            // Builds a UNC-style scope path. The default "." targets the local machine: "."
            // produces \\.\Root\Microsoft\Windows\Storage.
            var ms = new ManagementScope($"\\\\{computerName}\\Root\\Microsoft\\Windows\\Storage");

            // Connects before the query is built, so an unreachable machine or a missing namespace
            // throws here. Nothing in this method catches the exception.
            ms.Connect();
            var q = "select * from MSFT_FileShare";

            // Both null and empty skip the where clause. Any other text is appended verbatim as
            // WQL. For example, filter "Name = 'Data'" gives "select * from MSFT_FileShare where
            // Name = 'Data'". The caller must supply valid WQL, including its quoting.
            if (!string.IsNullOrEmpty(filter))
            {
                q += $" where {filter}";
            }

            var query = new ObjectQuery(q);
            using (var searcher = new ManagementObjectSearcher(ms, query))
            {
                // The TimeSpan constructor takes hours, minutes and seconds, so the value is in
                // minutes: the default 20 means 20 minutes. It applies to the searcher's query, not to
                // the Connect call, which has already run.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var data = searcher.Get())
                {
                    // Each result is wrapped without copying, so the returned wrappers share the live
                    // objects from the search.
                    foreach (ManagementObject wmi in data)
                    {
                        mcol.Add(new MSFT_FileShare(wmi));
                    }
                }
            }

            return mcol;
        }
        /// <summary>
        /// Holds the out-parameters of DeleteObject. Like every nested return class in this file,
        /// it only indexes the wrapped ManagementBaseObject by field name.
        /// </summary>
        public class MSFT_FileShare_DeleteObjectReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// String field read from the DeleteObject out-parameters. Among the methods here, only
            /// DeleteObject's return class exposes it.
            /// </summary>
            public System.String CreatedStorageJob
            {
                get
                {
                    return ManagementBaseObject["CreatedStorageJob"] as System.String;
                }
                set
                {
                    ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            /// <summary>
            /// Numeric status of the call as reported by the provider. It is returned raw and not
            /// checked by this wrapper.
            /// </summary>
            public System.Nullable<System.UInt32> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<System.UInt32>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public MSFT_FileShare_DeleteObjectReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Deletes the share through the provider's DeleteObject method. The nullable flag goes
        /// into RunAsJob unchanged, so null sends a null parameter.
        /// </summary>
        public MSFT_FileShare_DeleteObjectReturnValue DeleteObject(System.Nullable<System.Boolean> RunAsJob)
        {
            ManagementBaseObject inParams = null;
            // Asks WMI for the input-parameter object of the named method. The name must exactly
            // match a method defined on the class, or this call throws.
            inParams = ManagementObject.GetMethodParameters("DeleteObject");
            inParams["RunAsJob"] = RunAsJob;

            // A null options argument means the method is invoked synchronously with default
            // options. The out-parameter object is returned directly, and any error from the call
            // propagates.
            var outParams = ManagementObject.InvokeMethod("DeleteObject", inParams, null);

            return new MSFT_FileShare_DeleteObjectReturnValue(outParams);
        }

        /// <summary>
        /// Same shape as the other return classes: ExtendedStatus and ReturnValue only.
        /// </summary>
        public class MSFT_FileShare_SetDescriptionReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<System.UInt32> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<System.UInt32>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public MSFT_FileShare_SetDescriptionReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Calls the provider's SetDescription method on the share. This differs from assigning the
        /// Description property above, which changes only the local copy.
        /// </summary>
        public MSFT_FileShare_SetDescriptionReturnValue SetDescription(System.String Description)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SetDescription");
            inParams["Description"] = Description;

            var outParams = ManagementObject.InvokeMethod("SetDescription", inParams, null);

            return new MSFT_FileShare_SetDescriptionReturnValue(outParams);
        }

        public class MSFT_FileShare_SetAttributesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<System.UInt32> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<System.UInt32>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public MSFT_FileShare_SetAttributesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Sends only EncryptData. Passing null forwards null instead of leaving the current
        /// setting untouched on this side.
        /// </summary>
        public MSFT_FileShare_SetAttributesReturnValue SetAttributes(System.Nullable<System.Boolean> EncryptData)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SetAttributes");
            inParams["EncryptData"] = EncryptData;

            var outParams = ManagementObject.InvokeMethod("SetAttributes", inParams, null);

            return new MSFT_FileShare_SetAttributesReturnValue(outParams);
        }

        /// <summary>
        /// Wraps the output of GetAccessControlEntries: the entries plus the usual status fields.
        /// </summary>
        public class MSFT_FileShare_GetAccessControlEntriesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// Read with an "as" conversion to a jagged array type, so a value of any other runtime
            /// type comes back as null.
            /// </summary>
            public MSFT_FileShareAccessControlEntry[][] AccessControlEntries
            {
                get
                {
                    return ManagementBaseObject["AccessControlEntries"] as MSFT_FileShareAccessControlEntry[][];
                }
                set
                {
                    ManagementBaseObject["AccessControlEntries"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<System.UInt32> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<System.UInt32>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public MSFT_FileShare_GetAccessControlEntriesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// The method takes no arguments, but it still fetches the parameter object and passes it
        /// through, matching the pattern the other methods use.
        /// </summary>
        public MSFT_FileShare_GetAccessControlEntriesReturnValue GetAccessControlEntries()
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("GetAccessControlEntries");

            var outParams = ManagementObject.InvokeMethod("GetAccessControlEntries", inParams, null);

            return new MSFT_FileShare_GetAccessControlEntriesReturnValue(outParams);
        }

        public class MSFT_FileShare_GrantAccessReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<System.UInt32> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<System.UInt32>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public MSFT_FileShare_GrantAccessReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Forwards the access right as a raw number and the account names array unchanged. Neither
        /// is validated here, so null or empty arrays reach the provider as given.
        /// </summary>
        public MSFT_FileShare_GrantAccessReturnValue GrantAccess(System.Nullable<System.UInt32> AccessRight, System.String[] AccountNames)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("GrantAccess");
            inParams["AccessRight"] = AccessRight;
            inParams["AccountNames"] = AccountNames;

            var outParams = ManagementObject.InvokeMethod("GrantAccess", inParams, null);

            return new MSFT_FileShare_GrantAccessReturnValue(outParams);
        }

        public class MSFT_FileShare_RevokeAccessReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<System.UInt32> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<System.UInt32>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public MSFT_FileShare_RevokeAccessReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Removes access for the listed accounts. It has the same single-argument shape as
        /// BlockAccess and UnblockAccess below.
        /// </summary>
        public MSFT_FileShare_RevokeAccessReturnValue RevokeAccess(System.String[] AccountNames)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("RevokeAccess");
            inParams["AccountNames"] = AccountNames;

            var outParams = ManagementObject.InvokeMethod("RevokeAccess", inParams, null);

            return new MSFT_FileShare_RevokeAccessReturnValue(outParams);
        }

        public class MSFT_FileShare_BlockAccessReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<System.UInt32> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<System.UInt32>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public MSFT_FileShare_BlockAccessReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Sends the account names to the provider's BlockAccess method and wraps its
        /// out-parameters.
        /// </summary>
        public MSFT_FileShare_BlockAccessReturnValue BlockAccess(System.String[] AccountNames)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("BlockAccess");
            inParams["AccountNames"] = AccountNames;

            var outParams = ManagementObject.InvokeMethod("BlockAccess", inParams, null);

            return new MSFT_FileShare_BlockAccessReturnValue(outParams);
        }

        public class MSFT_FileShare_UnblockAccessReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<System.UInt32> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<System.UInt32>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public MSFT_FileShare_UnblockAccessReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// The counterpart to BlockAccess, with the same argument and result handling.
        /// </summary>
        public MSFT_FileShare_UnblockAccessReturnValue UnblockAccess(System.String[] AccountNames)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("UnblockAccess");
            inParams["AccountNames"] = AccountNames;

            var outParams = ManagementObject.InvokeMethod("UnblockAccess", inParams, null);

            return new MSFT_FileShare_UnblockAccessReturnValue(outParams);
        }

        /// <summary>
        /// Wraps Diagnose output: DiagnoseResults plus the usual status fields.
        /// </summary>
        public class MSFT_FileShare_DiagnoseReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageDiagnoseResult[][] DiagnoseResults
            {
                get
                {
                    return ManagementBaseObject["DiagnoseResults"] as MSFT_StorageDiagnoseResult[][];
                }
                set
                {
                    ManagementBaseObject["DiagnoseResults"] = value;
                }
            }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get
                {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set
                {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }

            public System.Nullable<System.UInt32> ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<System.UInt32>;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public MSFT_FileShare_DiagnoseReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Runs the provider's Diagnose method with no inputs and returns the wrapped
        /// out-parameters. Nothing here reads or interprets the results.
        /// </summary>
        public MSFT_FileShare_DiagnoseReturnValue Diagnose()
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("Diagnose");

            var outParams = ManagementObject.InvokeMethod("Diagnose", inParams, null);

            return new MSFT_FileShare_DiagnoseReturnValue(outParams);
        }
    }
}
