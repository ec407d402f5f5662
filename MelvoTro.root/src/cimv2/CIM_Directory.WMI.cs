/*
 * Wraps instances of the WMI class CIM_Directory from the root\cimv2 namespace so callers use
 * typed properties and methods instead of raw ManagementObject lookups. The static GetInstances
 * connects to a scope, runs a WQL select and wraps each returned object; the constructor also
 * accepts any ManagementObject obtained elsewhere. Each property reads or writes the named value
 * on the wrapped object, converting DMTF date strings to DateTime where needed. Each instance
 * method fetches the WMI method's input parameters, fills them, invokes the method on the same
 * object, and returns either the ReturnValue output or, for the Ex variants, a small nested
 * wrapper around the whole output object.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections;
    using System.Collections.Generic;

    // CIM_Directory
    public class CIM_Directory
    {
        /// <summary>
        /// The wrapped WMI instance behind every property and method below. Setters change this
        /// in-memory object only, since no member of this class writes changes back to WMI.
        /// Reassigning it sends all later reads, writes and calls to the new instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Numeric and boolean properties read through the as operator. A null value, or one boxed
        /// as a different type than the declared one, reads back as null rather than throwing.
        /// Assigning null stores null.
        /// </summary>
        public System.Nullable<uint> AccessMask
        {
            get { return ManagementObject["AccessMask"] as System.Nullable<uint>; }
            set { ManagementObject["AccessMask"] = value; }
        }

        public System.Nullable<bool> Archive
        {
            get { return ManagementObject["Archive"] as System.Nullable<bool>; }
            set { ManagementObject["Archive"] = value; }
        }

        public string Caption
        {
            // String properties return null when the stored value is null or is not a string.
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public System.Nullable<bool> Compressed
        {
            get { return ManagementObject["Compressed"] as System.Nullable<bool>; }
            set { ManagementObject["Compressed"] = value; }
        }

        public string CompressionMethod
        {
            get { return ManagementObject["CompressionMethod"] as string; }
            set { ManagementObject["CompressionMethod"] = value; }
        }

        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

        /// <summary>
        /// WMI holds dates as DMTF datetime strings, so this property converts them to and from
        /// DateTime with ManagementDateTimeConverter. Null stays null in both directions.
        /// </summary>
        public System.Nullable<System.DateTime> CreationDate
        {
            // Null is checked first, so an unset date yields null instead of reaching the
            // converter.
            get { return (null==ManagementObject["CreationDate"])?null:(System.Nullable<System.DateTime>)(ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string)); }
            // value.Value is read only when value is non-null. What gets stored is a DMTF string,
            // not a DateTime.
            set { ManagementObject["CreationDate"] = (null==value)?null:ManagementDateTimeConverter.ToDmtfDateTime(value.Value); }
        }

        public string CSCreationClassName
        {
            get { return ManagementObject["CSCreationClassName"] as string; }
            set { ManagementObject["CSCreationClassName"] = value; }
        }

        public string CSName
        {
            get { return ManagementObject["CSName"] as string; }
            set { ManagementObject["CSName"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public string Drive
        {
            get { return ManagementObject["Drive"] as string; }
            set { ManagementObject["Drive"] = value; }
        }

        public string EightDotThreeFileName
        {
            get { return ManagementObject["EightDotThreeFileName"] as string; }
            set { ManagementObject["EightDotThreeFileName"] = value; }
        }

        public System.Nullable<bool> Encrypted
        {
            get { return ManagementObject["Encrypted"] as System.Nullable<bool>; }
            set { ManagementObject["Encrypted"] = value; }
        }

        public string EncryptionMethod
        {
            get { return ManagementObject["EncryptionMethod"] as string; }
            set { ManagementObject["EncryptionMethod"] = value; }
        }

        public string Extension
        {
            get { return ManagementObject["Extension"] as string; }
            set { ManagementObject["Extension"] = value; }
        }

        public string FileName
        {
            get { return ManagementObject["FileName"] as string; }
            set { ManagementObject["FileName"] = value; }
        }

        /// <summary>
        /// Reads back as null if the stored value is boxed as any type other than ulong, even when
        /// the number itself would fit.
        /// </summary>
        public System.Nullable<ulong> FileSize
        {
            get { return ManagementObject["FileSize"] as System.Nullable<ulong>; }
            set { ManagementObject["FileSize"] = value; }
        }

        public string FileType
        {
            get { return ManagementObject["FileType"] as string; }
            set { ManagementObject["FileType"] = value; }
        }

        public string FSCreationClassName
        {
            get { return ManagementObject["FSCreationClassName"] as string; }
            set { ManagementObject["FSCreationClassName"] = value; }
        }

        public string FSName
        {
            get { return ManagementObject["FSName"] as string; }
            set { ManagementObject["FSName"] = value; }
        }

        public System.Nullable<bool> Hidden
        {
            get { return ManagementObject["Hidden"] as System.Nullable<bool>; }
            set { ManagementObject["Hidden"] = value; }
        }

        /// <summary>
        /// Uses the same null-preserving DMTF conversion as CreationDate.
        /// </summary>
        public System.Nullable<System.DateTime> InstallDate
        {
            get { return (null==ManagementObject["InstallDate"])?null:(System.Nullable<System.DateTime>)(ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string)); }
            set { ManagementObject["InstallDate"] = (null==value)?null:ManagementDateTimeConverter.ToDmtfDateTime(value.Value); }
        }

        /// <summary>
        /// Uses the same ulong read as FileSize, so a value boxed as another integer type yields
        /// null.
        /// </summary>
        public System.Nullable<ulong> InUseCount
        {
            get { return ManagementObject["InUseCount"] as System.Nullable<ulong>; }
            set { ManagementObject["InUseCount"] = value; }
        }

        public System.Nullable<System.DateTime> LastAccessed
        {
            get { return (null==ManagementObject["LastAccessed"])?null:(System.Nullable<System.DateTime>)(ManagementDateTimeConverter.ToDateTime(ManagementObject["LastAccessed"] as string)); }
            set { ManagementObject["LastAccessed"] = (null==value)?null:ManagementDateTimeConverter.ToDmtfDateTime(value.Value); }
        }

        public System.Nullable<System.DateTime> LastModified
        {
            get { return (null==ManagementObject["LastModified"])?null:(System.Nullable<System.DateTime>)(ManagementDateTimeConverter.ToDateTime(ManagementObject["LastModified"] as string)); }
            set { ManagementObject["LastModified"] = (null==value)?null:ManagementDateTimeConverter.ToDmtfDateTime(value.Value); }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public string Path
        {
            get { return ManagementObject["Path"] as string; }
            set { ManagementObject["Path"] = value; }
        }

        public System.Nullable<bool> Readable
        {
            get { return ManagementObject["Readable"] as System.Nullable<bool>; }
            set { ManagementObject["Readable"] = value; }
        }

        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        public System.Nullable<bool> System
        {
            get { return ManagementObject["System"] as System.Nullable<bool>; }
            set { ManagementObject["System"] = value; }
        }

        public System.Nullable<bool> Writeable
        {
            get { return ManagementObject["Writeable"] as System.Nullable<bool>; }
            set { ManagementObject["Writeable"] = value; }
        }


        /// <summary>
        /// Wraps an existing instance without querying WMI, for example one taken from another
        /// query. A null obj is stored as is, and every property or method then throws
        /// NullReferenceException on first use.
        /// </summary>
        public CIM_Directory(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.
        // Parameters: 
        // computerName - The computer name to use within the ManagementScope, the default scope is "." (local computer). ManagementObject.Scope property value can be used here as the input. 
        // filter - the filter to be used on the enumiration. (e.g. where Capacity > 1024 and Capacity < 10240) 
        // connectTimeout - Maximum timeout in seconds to connect to a remote computer, default value is 20.
        // Return Value - IList<CIM_Directory>

        public static IList<CIM_Directory> GetInstances(string computerName=".", string filter="", int connectTimeout = 20)
        {
            List<CIM_Directory> retList = new List<CIM_Directory>();
            // Builds the scope path from the computer name. The default "." gives \\.\root\cimv2
            // for the local machine, and "host1" gives \\host1\root\cimv2.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connects before the query is built, so an unreachable computer or an access failure
            // surfaces here, before any search runs.
            scope.Connect();
            // Without a filter, every CIM_Directory instance in the namespace is returned.
            string wqlCommand = "select * from CIM_Directory";
            // Null and empty filters both skip the where clause. Any other text is appended
            // verbatim after " where ", so it must already be a valid WQL condition.
            if (!(String.IsNullOrEmpty(filter)))
            {
                wqlCommand = wqlCommand + " where " + filter;
            }  
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(wqlCommand);
            // The searcher is disposed after the search. connectTimeout is applied in seconds to
            // the searcher's Options.Timeout, not to scope.Connect above, so the default 20 gives
            // a TimeSpan of 00:00:20 for the search.
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // Set Timeout for search
                searcher.Options.Timeout = new System.TimeSpan(0, 0, connectTimeout);

                // Get runs the query. The result collection is disposed once every object has been
                // wrapped, while the wrapped ManagementObject instances stay referenced by the
                // list.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        // Each entry keeps its own ManagementObject, so properties on different
                        // entries read independent instances.
                        retList.Add(new CIM_Directory(obj));
                    }
                }
            }

            // No matches yields an empty list, never null.
            return retList;
        }

        /// <summary>
        /// Invokes TakeOwnerShip on the wrapped instance with no arguments. The result is the
        /// method's ReturnValue output, or null if that value is null or not boxed as uint.
        /// </summary>
        public System.Nullable<uint> TakeOwnerShip()
        {
            ManagementBaseObject inParams = null;
            // GetMethodParameters supplies the input object the WMI method expects. Every method
            // in this class follows the same fetch, fill, invoke and read steps.
            inParams = ManagementObject.GetMethodParameters("TakeOwnerShip");

            // Null options means the default invoke options. A failure WMI raises itself, rather
            // than reporting through ReturnValue, surfaces as an exception from this call.
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("TakeOwnerShip", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Option and SecurityDescriptor are written into the input parameters unchanged, and a
        /// null Option stores null.
        /// </summary>
        public System.Nullable<uint> ChangeSecurityPermissions(System.Nullable<uint> Option, Win32_SecurityDescriptor SecurityDescriptor)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissions");

            inParams["Option"] = Option;
            inParams["SecurityDescriptor"] = SecurityDescriptor;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("ChangeSecurityPermissions", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Passes FileName as the only input. Nothing here checks ReturnValue, so the caller must
        /// read it to learn the outcome.
        /// </summary>
        public System.Nullable<uint> Copy(string FileName)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("Copy");

            inParams["FileName"] = FileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Copy", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Same shape as Copy, but invokes Rename.
        /// </summary>
        public System.Nullable<uint> Rename(string FileName)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("Rename");

            inParams["FileName"] = FileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Rename", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Delete, Compress and Uncompress take no inputs, and each returns only the uint
        /// ReturnValue.
        /// </summary>
        public System.Nullable<uint> Delete()
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("Delete");

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Delete", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        public System.Nullable<uint> Compress()
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("Compress");

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Compress", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        public System.Nullable<uint> Uncompress()
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("Uncompress");

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Uncompress", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Wraps the output object of TakeOwnerShipEx so callers can read both ReturnValue and
        /// StopFileName from one result. The five other Ex result classes below have the same two
        /// members and the same behaviour.
        /// </summary>
        public class CIM_Directory_TakeOwnerShipExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
    
            public System.Nullable<uint> ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; }
                // Setters change only the wrapped output object, and nothing sends them back to
                // WMI.
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public string StopFileName
            {
                get { return ManagementBaseObject["StopFileName"] as string; }
                set { ManagementBaseObject["StopFileName"] = value; }
            }

            /// <summary>
            /// Stores the output object as is, so a null obj makes both properties throw on access.
            /// </summary>
            public CIM_Directory_TakeOwnerShipExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Unlike TakeOwnerShip, returns the whole output object wrapped, so StopFileName is
        /// available alongside ReturnValue. Recursive and StartFileName are passed through
        /// unchanged, null included.
        /// </summary>
        public CIM_Directory_TakeOwnerShipExReturnValue TakeOwnerShipEx(System.Nullable<bool> Recursive, string StartFileName)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("TakeOwnerShipEx");

            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("TakeOwnerShipEx", inParams, null);
            // The wrapper holds outParams directly, so its property reads go to this object.
            return new CIM_Directory_TakeOwnerShipExReturnValue(outParams);
        }
        /// <summary>
        /// Result wrapper for ChangeSecurityPermissionsEx, with the same layout as the
        /// TakeOwnerShipEx result.
        /// </summary>
        public class CIM_Directory_ChangeSecurityPermissionsExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
    
            public System.Nullable<uint> ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public string StopFileName
            {
                get { return ManagementBaseObject["StopFileName"] as string; }
                set { ManagementBaseObject["StopFileName"] = value; }
            }

            public CIM_Directory_ChangeSecurityPermissionsExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Combines the inputs of ChangeSecurityPermissions with Recursive and StartFileName. All
        /// four are assigned under the parameter names WMI expects before InvokeMethod runs.
        /// </summary>
        public CIM_Directory_ChangeSecurityPermissionsExReturnValue ChangeSecurityPermissionsEx(System.Nullable<uint> Option, System.Nullable<bool> Recursive, Win32_SecurityDescriptor SecurityDescriptor, string StartFileName)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissionsEx");

            inParams["Option"] = Option;
            inParams["Recursive"] = Recursive;
            inParams["SecurityDescriptor"] = SecurityDescriptor;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("ChangeSecurityPermissionsEx", inParams, null);
            return new CIM_Directory_ChangeSecurityPermissionsExReturnValue(outParams);
        }
        /// <summary>
        /// Result wrapper for CopyEx, with ReturnValue and StopFileName read from the output
        /// object.
        /// </summary>
        public class CIM_Directory_CopyExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
    
            public System.Nullable<uint> ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public string StopFileName
            {
                get { return ManagementBaseObject["StopFileName"] as string; }
                set { ManagementBaseObject["StopFileName"] = value; }
            }

            public CIM_Directory_CopyExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Adds Recursive and StartFileName to Copy's FileName input and returns the full output
        /// wrapped.
        /// </summary>
        public CIM_Directory_CopyExReturnValue CopyEx(string FileName, System.Nullable<bool> Recursive, string StartFileName)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("CopyEx");

            inParams["FileName"] = FileName;
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("CopyEx", inParams, null);
            return new CIM_Directory_CopyExReturnValue(outParams);
        }
        /// <summary>
        /// Result wrapper for DeleteEx, with the same two members as the other Ex results.
        /// </summary>
        public class CIM_Directory_DeleteExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
    
            public System.Nullable<uint> ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public string StopFileName
            {
                get { return ManagementBaseObject["StopFileName"] as string; }
                set { ManagementBaseObject["StopFileName"] = value; }
            }

            public CIM_Directory_DeleteExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Takes only StartFileName. Unlike the other Ex methods, it has no Recursive input.
        /// </summary>
        public CIM_Directory_DeleteExReturnValue DeleteEx(string StartFileName)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("DeleteEx");

            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("DeleteEx", inParams, null);
            return new CIM_Directory_DeleteExReturnValue(outParams);
        }
        /// <summary>
        /// Result wrapper for CompressEx, laid out like the other Ex results.
        /// </summary>
        public class CIM_Directory_CompressExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
    
            public System.Nullable<uint> ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public string StopFileName
            {
                get { return ManagementBaseObject["StopFileName"] as string; }
                set { ManagementBaseObject["StopFileName"] = value; }
            }

            public CIM_Directory_CompressExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Passes Recursive and StartFileName to CompressEx. It matches UncompressEx below except
        /// for the WMI method invoked.
        /// </summary>
        public CIM_Directory_CompressExReturnValue CompressEx(System.Nullable<bool> Recursive, string StartFileName)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("CompressEx");

            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("CompressEx", inParams, null);
            return new CIM_Directory_CompressExReturnValue(outParams);
        }
        /// <summary>
        /// Result wrapper for UncompressEx, laid out like the other Ex results.
        /// </summary>
        public class CIM_Directory_UncompressExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
    
            public System.Nullable<uint> ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public string StopFileName
            {
                get { return ManagementBaseObject["StopFileName"] as string; }
                set { ManagementBaseObject["StopFileName"] = value; }
            }

            public CIM_Directory_UncompressExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        public CIM_Directory_UncompressExReturnValue UncompressEx(System.Nullable<bool> Recursive, string StartFileName)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("UncompressEx");

            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("UncompressEx", inParams, null);
            return new CIM_Directory_UncompressExReturnValue(outParams);
        }

        /// <summary>
        /// Unlike the other methods, reads ReturnValue as bool. The result is null whenever the
        /// output value is null or boxed as any type other than bool.
        /// </summary>
        public System.Nullable<bool> GetEffectivePermission(System.Nullable<uint> Permissions)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("GetEffectivePermission");

            // Permissions is stored unchanged, so null passes null to WMI.
            inParams["Permissions"] = Permissions;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetEffectivePermission", inParams, null);
            return outParams["ReturnValue"] as System.Nullable<bool>;
        }
    }
}
