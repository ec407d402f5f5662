/*
 * Wraps instances of the WMI class Win32_Directory in the root\cimv2 namespace as a typed C#
 * object. GetInstances connects to a machine, runs a WQL select with an optional where clause and
 * wraps each returned ManagementObject, and every property then reads or writes one named property
 * of that wrapped object through its indexer. Each instance method follows one pattern: fetch the
 * WMI method's input-parameter object, fill its named fields, invoke the method on the wrapped
 * object and read the output. The Ex methods return a nested wrapper over the whole output object,
 * so StopFileName is reachable beside ReturnValue. The wrapped ManagementObject is the only state,
 * and it must be set before any member is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Typed view over one Win32_Directory management object; it holds no cached values, so every
    /// property read goes back to the wrapped object and reflects whatever that object currently
    /// holds.
    /// </summary>
    public class Win32_Directory
    {
        /// <summary>
        /// The single piece of state behind every property and method; if it is null, any property
        /// access or method call throws a NullReferenceException, and assigning a different object
        /// retargets all members at once.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Each simple property uses an "as" cast, so the getter yields null both when WMI left the
        /// property null and when the boxed value is of another type than the one named here;
        /// setters only change the in-memory object, and nothing in this class calls Put to write
        /// changes back.
        /// </summary>
        public UInt32? AccessMask { get { return ManagementObject["AccessMask"] as UInt32?; } set { ManagementObject["AccessMask"] = value; } }
        public Boolean? Archive { get { return ManagementObject["Archive"] as Boolean?; } set { ManagementObject["Archive"] = value; } }
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
        public Boolean? Compressed { get { return ManagementObject["Compressed"] as Boolean?; } set { ManagementObject["Compressed"] = value; } }
        public string CompressionMethod { get { return ManagementObject["CompressionMethod"] as string; } set { ManagementObject["CompressionMethod"] = value; } }
        public string CreationClassName { get { return ManagementObject["CreationClassName"] as string; } set { ManagementObject["CreationClassName"] = value; } }
        /// <summary>
        /// Date properties are stored by WMI as DMTF datetime strings, so the getter converts a
        /// non-null string with ManagementDateTimeConverter.ToDateTime and the setter converts back
        /// with ToDmtfDateTime; null maps to null in both directions. The global:: prefix is needed
        /// because inside this class the bare name System binds to the Boolean? System property
        /// rather than the namespace.
        /// </summary>
        public DateTime? CreationDate { get { return (ManagementObject["CreationDate"] != null) ? global::System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string) : default(DateTime?); } set { ManagementObject["CreationDate"] = (value != null) ? global::System.Management.ManagementDateTimeConverter.ToDmtfDateTime((DateTime)value) : null; } }
        public string CSCreationClassName { get { return ManagementObject["CSCreationClassName"] as string; } set { ManagementObject["CSCreationClassName"] = value; } }
        public string CSName { get { return ManagementObject["CSName"] as string; } set { ManagementObject["CSName"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        public string Drive { get { return ManagementObject["Drive"] as string; } set { ManagementObject["Drive"] = value; } }
        public string EightDotThreeFileName { get { return ManagementObject["EightDotThreeFileName"] as string; } set { ManagementObject["EightDotThreeFileName"] = value; } }
        public Boolean? Encrypted { get { return ManagementObject["Encrypted"] as Boolean?; } set { ManagementObject["Encrypted"] = value; } }
        public string EncryptionMethod { get { return ManagementObject["EncryptionMethod"] as string; } set { ManagementObject["EncryptionMethod"] = value; } }
        public string Extension { get { return ManagementObject["Extension"] as string; } set { ManagementObject["Extension"] = value; } }
        public string FileName { get { return ManagementObject["FileName"] as string; } set { ManagementObject["FileName"] = value; } }
        public UInt64? FileSize { get { return ManagementObject["FileSize"] as UInt64?; } set { ManagementObject["FileSize"] = value; } }
        public string FileType { get { return ManagementObject["FileType"] as string; } set { ManagementObject["FileType"] = value; } }
        public string FSCreationClassName { get { return ManagementObject["FSCreationClassName"] as string; } set { ManagementObject["FSCreationClassName"] = value; } }
        public string FSName { get { return ManagementObject["FSName"] as string; } set { ManagementObject["FSName"] = value; } }
        public Boolean? Hidden { get { return ManagementObject["Hidden"] as Boolean?; } set { ManagementObject["Hidden"] = value; } }
        public DateTime? InstallDate { get { return (ManagementObject["InstallDate"] != null) ? global::System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string) : default(DateTime?); } set { ManagementObject["InstallDate"] = (value != null) ? global::System.Management.ManagementDateTimeConverter.ToDmtfDateTime((DateTime)value) : null; } }
        public UInt64? InUseCount { get { return ManagementObject["InUseCount"] as UInt64?; } set { ManagementObject["InUseCount"] = value; } }
        public DateTime? LastAccessed { get { return (ManagementObject["LastAccessed"] != null) ? global::System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastAccessed"] as string) : default(DateTime?); } set { ManagementObject["LastAccessed"] = (value != null) ? global::System.Management.ManagementDateTimeConverter.ToDmtfDateTime((DateTime)value) : null; } }
        public DateTime? LastModified { get { return (ManagementObject["LastModified"] != null) ? global::System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastModified"] as string) : default(DateTime?); } set { ManagementObject["LastModified"] = (value != null) ? global::System.Management.ManagementDateTimeConverter.ToDmtfDateTime((DateTime)value) : null; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public string Path { get { return ManagementObject["Path"] as string; } set { ManagementObject["Path"] = value; } }
        public Boolean? Readable { get { return ManagementObject["Readable"] as Boolean?; } set { ManagementObject["Readable"] = value; } }
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
        /// <summary>
        /// Because this property is named System, expressions in this class that need the System
        /// namespace must spell it global::System, as the date properties do.
        /// </summary>
        public Boolean? System { get { return ManagementObject["System"] as Boolean?; } set { ManagementObject["System"] = value; } }
        public Boolean? Writeable { get { return ManagementObject["Writeable"] as Boolean?; } set { ManagementObject["Writeable"] = value; } }
        /// <summary>
        /// Stores the given reference as is, with no null check, so the wrapper and the caller
        /// share the same ManagementObject and see each other's changes.
        /// </summary>
        public Win32_Directory(System.Management.ManagementObject obj) { ManagementObject = obj; }
        /// <summary>
        /// Queries the given machine and returns one wrapper per matching directory; an empty
        /// result gives an empty list, while a failed connection or query surfaces as an exception
        /// from System.Management rather than as an empty list.
        /// </summary>
        public static IList<Win32_Directory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<Win32_Directory> instances = new List<Win32_Directory>();
            // The scope path is built by plain concatenation, so the default "." yields
            // \\.\root\cimv2, the local machine, and a name such as SRV01 yields
            // \\SRV01\root\cimv2.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting here, before the searcher is built, makes connection failures throw at
            // this point instead of during Get.
            scope.Connect();
            // The filter text is appended verbatim as a WQL where clause, so it must already be
            // valid WQL with any quoting and escaping done; for example, filter "Hidden = TRUE"
            // produces "select * from Win32_Directory where Hidden = TRUE", and a null or empty
            // filter leaves the query unfiltered.
            string queryStr = "select * from Win32_Directory"; if (!string.IsNullOrEmpty(filter)) { queryStr += (" where " + filter); }
            ObjectQuery query = new ObjectQuery(queryStr);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 becomes a 20-minute timeout; it applies to this query's options,
                // not to the Connect call above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The result collection is disposed when the loop ends, but each ManagementObject
                // it yielded stays referenced by its wrapper in the returned list.
                using (ManagementObjectCollection results = searcher.Get()) { foreach (ManagementObject obj in results){instances.Add(new Win32_Directory(obj));} }
            }
            return instances;
        }
        /// <summary>
        /// Takes no arguments and returns the method's ReturnValue, or null when the output object
        /// carries none or carries it as another type.
        /// </summary>
        public  UInt32? TakeOwnerShip()
        { 
            // GetMethodParameters supplies the input object with the fields the WMI method
            // declares; calling it with a name the class does not define throws before anything is
            // invoked.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("TakeOwnerShip");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("TakeOwnerShip", inParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Both arguments are stored into the input object as given, so a null Option or
        /// SecurityDescriptor is passed to WMI as a null parameter rather than being rejected here.
        /// </summary>
        public  UInt32? ChangeSecurityPermissions(UInt32? Option, MelvoTro.root.cimv2.Win32_SecurityDescriptor SecurityDescriptor)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissions");
            inParams["Option"] = Option;
            inParams["SecurityDescriptor"] = SecurityDescriptor;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("ChangeSecurityPermissions", inParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// FileName is the target path handed to the WMI Copy method; the numeric result is
        /// returned unchanged for the caller to interpret.
        /// </summary>
        public  UInt32? Copy(string FileName)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Copy");
            inParams["FileName"] = FileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Copy", inParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Same shape as Copy, but the FileName passed becomes the directory's new name through the
        /// WMI Rename method.
        /// </summary>
        public  UInt32? Rename(string FileName)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Rename");
            inParams["FileName"] = FileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Rename", inParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Invokes Delete on the wrapped directory with an empty input object; afterwards the
        /// wrapper still holds the same ManagementObject, so its properties show the values read
        /// before the call.
        /// </summary>
        public  UInt32? Delete()
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Delete");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Delete", inParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Compress and Uncompress take no arguments and differ only in the WMI method name passed
        /// to GetMethodParameters and InvokeMethod.
        /// </summary>
        public  UInt32? Compress()
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Compress");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Compress", inParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }
        public  UInt32? Uncompress()
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Uncompress");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Uncompress", inParams, null);
            return outParams["ReturnValue"] as UInt32?;
        }
        /// <summary>
        /// Unlike TakeOwnerShip, this returns a wrapper over the full output object rather than
        /// just ReturnValue, so the caller can also read StopFileName; Recursive and StartFileName
        /// are forwarded unchanged, nulls included.
        /// </summary>
        public Win32_Directory_TakeOwnerShipExReturnValue TakeOwnerShipEx(Boolean? Recursive, string StartFileName)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("TakeOwnerShipEx");
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("TakeOwnerShipEx", inParams, null);
            return new Win32_Directory_TakeOwnerShipExReturnValue(outParams);
        }
        /// <summary>
        /// Combines the arguments of ChangeSecurityPermissions with Recursive and StartFileName
        /// from the other Ex methods, and returns the output wrapped like them.
        /// </summary>
        public Win32_Directory_ChangeSecurityPermissionsExReturnValue ChangeSecurityPermissionsEx(UInt32? Option, Boolean? Recursive, MelvoTro.root.cimv2.Win32_SecurityDescriptor SecurityDescriptor, string StartFileName)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissionsEx");
            inParams["Option"] = Option;
            inParams["Recursive"] = Recursive;
            inParams["SecurityDescriptor"] = SecurityDescriptor;
            inParams["StartFileName"] = StartFileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("ChangeSecurityPermissionsEx", inParams, null);
            return new Win32_Directory_ChangeSecurityPermissionsExReturnValue(outParams);
        }
        /// <summary>
        /// FileName is the copy target, as in Copy; Recursive and StartFileName are passed through,
        /// and the result wrapper exposes both ReturnValue and StopFileName.
        /// </summary>
        public Win32_Directory_CopyExReturnValue CopyEx(string FileName, Boolean? Recursive, string StartFileName)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CopyEx");
            inParams["FileName"] = FileName;
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("CopyEx", inParams, null);
            return new Win32_Directory_CopyExReturnValue(outParams);
        }
        /// <summary>
        /// DeleteEx is the only Ex method here without a Recursive argument; only StartFileName is
        /// set on the input object.
        /// </summary>
        public Win32_Directory_DeleteExReturnValue DeleteEx(string StartFileName)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("DeleteEx");
            inParams["StartFileName"] = StartFileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("DeleteEx", inParams, null);
            return new Win32_Directory_DeleteExReturnValue(outParams);
        }
        /// <summary>
        /// CompressEx and UncompressEx set the same two input fields and differ only in the WMI
        /// method name and the wrapper type they return.
        /// </summary>
        public Win32_Directory_CompressExReturnValue CompressEx(Boolean? Recursive, string StartFileName)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CompressEx");
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("CompressEx", inParams, null);
            return new Win32_Directory_CompressExReturnValue(outParams);
        }
        public Win32_Directory_UncompressExReturnValue UncompressEx(Boolean? Recursive, string StartFileName)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("UncompressEx");
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("UncompressEx", inParams, null);
            return new Win32_Directory_UncompressExReturnValue(outParams);
        }
        /// <summary>
        /// Unlike the other methods, this reads ReturnValue as Boolean?, so it yields null if the
        /// output holds that value as any other type.
        /// </summary>
        public  Boolean? GetEffectivePermission(UInt32? Permissions)
        { 
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetEffectivePermission");
            inParams["Permissions"] = Permissions;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetEffectivePermission", inParams, null);
            return outParams["ReturnValue"] as Boolean?;
        }
        
        /// <summary>
        /// Wrapper over the output object of TakeOwnerShipEx; it and the five classes after it
        /// share one shape, reading ReturnValue and StopFileName by name from the output.
        /// </summary>
        public class Win32_Directory_TakeOwnerShipExReturnValue
        { 
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// The setters write into the output object only; they do not send anything back to
            /// WMI.
            /// </summary>
            public UInt32? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as UInt32?; } set { ManagementBaseObject["ReturnValue"] = value; }  } 
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; }  } 
            public Win32_Directory_TakeOwnerShipExReturnValue(System.Management.ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
        /// <summary>
        /// Output wrapper for ChangeSecurityPermissionsEx, built the same way as the
        /// TakeOwnerShipEx one.
        /// </summary>
        public class Win32_Directory_ChangeSecurityPermissionsExReturnValue
        { 
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public UInt32? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as UInt32?; } set { ManagementBaseObject["ReturnValue"] = value; }  } 
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; }  } 
            public Win32_Directory_ChangeSecurityPermissionsExReturnValue(System.Management.ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
        /// <summary>
        /// Output wrapper for CopyEx; StopFileName is read as a string, so it is null when the
        /// output leaves it unset.
        /// </summary>
        public class Win32_Directory_CopyExReturnValue
        { 
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public UInt32? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as UInt32?; } set { ManagementBaseObject["ReturnValue"] = value; }  } 
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; }  } 
            public Win32_Directory_CopyExReturnValue(System.Management.ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
        /// <summary>
        /// Output wrapper for DeleteEx, exposing the same two output fields as the other Ex
        /// wrappers.
        /// </summary>
        public class Win32_Directory_DeleteExReturnValue
        { 
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public UInt32? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as UInt32?; } set { ManagementBaseObject["ReturnValue"] = value; }  } 
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; }  } 
            public Win32_Directory_DeleteExReturnValue(System.Management.ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
        /// <summary>
        /// Output wrapper for CompressEx, with the same two named fields as the others.
        /// </summary>
        public class Win32_Directory_CompressExReturnValue
        { 
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public UInt32? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as UInt32?; } set { ManagementBaseObject["ReturnValue"] = value; }  } 
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; }  } 
            public Win32_Directory_CompressExReturnValue(System.Management.ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
        /// <summary>
        /// Output wrapper for UncompressEx; the constructor keeps the given output object as is, so
        /// ReturnValue and StopFileName are read from it on each access.
        /// </summary>
        public class Win32_Directory_UncompressExReturnValue
        { 
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            public UInt32? ReturnValue { get { return ManagementBaseObject["ReturnValue"] as UInt32?; } set { ManagementBaseObject["ReturnValue"] = value; }  } 
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; }  } 
            public Win32_Directory_UncompressExReturnValue(System.Management.ManagementBaseObject obj) { ManagementBaseObject = obj; }
        }
    }
}
