/*
 * Wraps a Win32_PageFile instance from root\cimv2. Typed properties read and write the WMI values
 * with the same names on the wrapped ManagementObject, and instance methods invoke WMI methods
 * with the same names on that object. GetInstances lists the instances on a machine and wraps each
 * one, and the constructor wraps an object obtained elsewhere; either way the object must be
 * non-null before any member is used. Every method follows the same sequence: get the parameter
 * template with GetMethodParameters, fill it by name, call InvokeMethod, then read the
 * out-parameters. The simple methods return the ReturnValue out-parameter directly. The Ex
 * variants return a nested wrapper over the whole out-parameter object, which also exposes
 * StopFileName.
 */
namespace MelvoTro.root.cimv2 {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    
    
    public class Win32_PageFile {
        
        /// <summary>
        /// The wrapped WMI object shared by all properties and methods. Every member indexes it or
        /// invokes on it, so it must be non-null.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {get; set;}
        
        public uint? AccessMask {
            get {
                // "as uint?" gives null for a null value and for any value not boxed as UInt32.
                return (this.ManagementObject["AccessMask"] as uint?);
            }
            set {
                this.ManagementObject["AccessMask"] = value;
            }
        }
        
        public bool? Archive {
            get {
                return (this.ManagementObject["Archive"] as bool?);
            }
            set {
                this.ManagementObject["Archive"] = value;
            }
        }
        
        public string Caption {
            get {
                return (this.ManagementObject["Caption"] as string);
            }
            set {
                this.ManagementObject["Caption"] = value;
            }
        }
        
        public bool? Compressed {
            get {
                return (this.ManagementObject["Compressed"] as bool?);
            }
            set {
                this.ManagementObject["Compressed"] = value;
            }
        }
        
        public string CompressionMethod {
            get {
                return (this.ManagementObject["CompressionMethod"] as string);
            }
            set {
                this.ManagementObject["CompressionMethod"] = value;
            }
        }
        
        public string CreationClassName {
            get {
                return (this.ManagementObject["CreationClassName"] as string);
            }
            set {
                this.ManagementObject["CreationClassName"] = value;
            }
        }
        
        /// <summary>
        /// A missing CreationDate returns null. A present value is parsed from its DMTF datetime
        /// string.
        /// </summary>
        public DateTime? CreationDate {
            get {
                if ((this.ManagementObject["CreationDate"] != null)) {
                    // ManagementDateTimeConverter is written unqualified because, inside this
                    // class, the System property would capture a System.Management prefix in an
                    // expression.
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["CreationDate"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                this.ManagementObject["CreationDate"] = value;
            }
        }
        
        public string CSCreationClassName {
            get {
                return (this.ManagementObject["CSCreationClassName"] as string);
            }
            set {
                this.ManagementObject["CSCreationClassName"] = value;
            }
        }
        
        public string CSName {
            get {
                return (this.ManagementObject["CSName"] as string);
            }
            set {
                this.ManagementObject["CSName"] = value;
            }
        }
        
        public string Description {
            get {
                return (this.ManagementObject["Description"] as string);
            }
            set {
                this.ManagementObject["Description"] = value;
            }
        }
        
        public string Drive {
            get {
                return (this.ManagementObject["Drive"] as string);
            }
            set {
                this.ManagementObject["Drive"] = value;
            }
        }
        
        public string EightDotThreeFileName {
            get {
                return (this.ManagementObject["EightDotThreeFileName"] as string);
            }
            set {
                this.ManagementObject["EightDotThreeFileName"] = value;
            }
        }
        
        public bool? Encrypted {
            get {
                return (this.ManagementObject["Encrypted"] as bool?);
            }
            set {
                this.ManagementObject["Encrypted"] = value;
            }
        }
        
        public string EncryptionMethod {
            get {
                return (this.ManagementObject["EncryptionMethod"] as string);
            }
            set {
                this.ManagementObject["EncryptionMethod"] = value;
            }
        }
        
        public string Extension {
            get {
                return (this.ManagementObject["Extension"] as string);
            }
            set {
                this.ManagementObject["Extension"] = value;
            }
        }
        
        public string FileName {
            get {
                return (this.ManagementObject["FileName"] as string);
            }
            set {
                this.ManagementObject["FileName"] = value;
            }
        }
        
        public ulong? FileSize {
            get {
                // FileSize unboxes only a boxed UInt64. Any other stored type, or null, reads as
                // null.
                return (this.ManagementObject["FileSize"] as ulong?);
            }
            set {
                this.ManagementObject["FileSize"] = value;
            }
        }
        
        public string FileType {
            get {
                return (this.ManagementObject["FileType"] as string);
            }
            set {
                this.ManagementObject["FileType"] = value;
            }
        }
        
        public uint? FreeSpace {
            get {
                // FreeSpace, InitialSize and MaximumSize are read as uint?. A value boxed as a
                // different numeric type reads as null, not as a converted number.
                return (this.ManagementObject["FreeSpace"] as uint?);
            }
            set {
                this.ManagementObject["FreeSpace"] = value;
            }
        }
        
        public string FSCreationClassName {
            get {
                return (this.ManagementObject["FSCreationClassName"] as string);
            }
            set {
                this.ManagementObject["FSCreationClassName"] = value;
            }
        }
        
        public string FSName {
            get {
                return (this.ManagementObject["FSName"] as string);
            }
            set {
                this.ManagementObject["FSName"] = value;
            }
        }
        
        public bool? Hidden {
            get {
                return (this.ManagementObject["Hidden"] as bool?);
            }
            set {
                this.ManagementObject["Hidden"] = value;
            }
        }
        
        public uint? InitialSize {
            get {
                return (this.ManagementObject["InitialSize"] as uint?);
            }
            set {
                this.ManagementObject["InitialSize"] = value;
            }
        }
        
        public DateTime? InstallDate {
            get {
                if ((this.ManagementObject["InstallDate"] != null)) {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["InstallDate"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                this.ManagementObject["InstallDate"] = value;
            }
        }
        
        public ulong? InUseCount {
            get {
                // InUseCount is read as ulong?, unlike the uint? size properties nearby.
                return (this.ManagementObject["InUseCount"] as ulong?);
            }
            set {
                this.ManagementObject["InUseCount"] = value;
            }
        }
        
        public DateTime? LastAccessed {
            get {
                // LastAccessed and LastModified use the same null-then-parse pattern as the other
                // date getters.
                if ((this.ManagementObject["LastAccessed"] != null)) {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["LastAccessed"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                this.ManagementObject["LastAccessed"] = value;
            }
        }
        
        public DateTime? LastModified {
            get {
                if ((this.ManagementObject["LastModified"] != null)) {
                    return ManagementDateTimeConverter.ToDateTime((this.ManagementObject["LastModified"] as string));
                }
                else {
                    return null;
                }
            }
            set {
                this.ManagementObject["LastModified"] = value;
            }
        }
        
        public string Manufacturer {
            get {
                return (this.ManagementObject["Manufacturer"] as string);
            }
            set {
                this.ManagementObject["Manufacturer"] = value;
            }
        }
        
        public uint? MaximumSize {
            get {
                return (this.ManagementObject["MaximumSize"] as uint?);
            }
            set {
                this.ManagementObject["MaximumSize"] = value;
            }
        }
        
        public string Name {
            get {
                return (this.ManagementObject["Name"] as string);
            }
            set {
                this.ManagementObject["Name"] = value;
            }
        }
        
        public string Path {
            get {
                return (this.ManagementObject["Path"] as string);
            }
            set {
                this.ManagementObject["Path"] = value;
            }
        }
        
        public bool? Readable {
            get {
                return (this.ManagementObject["Readable"] as bool?);
            }
            set {
                this.ManagementObject["Readable"] = value;
            }
        }
        
        public string Status {
            get {
                return (this.ManagementObject["Status"] as string);
            }
            set {
                this.ManagementObject["Status"] = value;
            }
        }
        
        /// <summary>
        /// This property is named System. In expression positions inside this class, System.X binds
        /// to this bool? property rather than to the namespace. In type positions, such as
        /// parameter types or new System.TimeSpan, the name still resolves to the namespace, which
        /// is why the code compiles as written.
        /// </summary>
        public bool? System {
            get {
                return (this.ManagementObject["System"] as bool?);
            }
            set {
                this.ManagementObject["System"] = value;
            }
        }
        
        public string Version {
            get {
                return (this.ManagementObject["Version"] as string);
            }
            set {
                this.ManagementObject["Version"] = value;
            }
        }
        
        public bool? Writeable {
            get {
                return (this.ManagementObject["Writeable"] as bool?);
            }
            set {
                this.ManagementObject["Writeable"] = value;
            }
        }
        
        /// <summary>
        /// Stores the object without checking it. A null argument fails only at the first member
        /// access.
        /// </summary>
        public Win32_PageFile(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Lists the page file instances on computerName ("." is the local machine), optionally
        /// narrowed by a WQL condition appended after "where". A null or empty filter returns all
        /// instances.
        /// </summary>
        public static IList<Win32_PageFile> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
            List<Win32_PageFile> items = new List<Win32_PageFile>();
            // For example, computerName "srv1" gives the scope path \\srv1\root\cimv2.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            String selectQuery = "select * from Win32_PageFile";
            if (!String.IsNullOrEmpty(filter)) {
                // The filter is used verbatim, so Drive = 'c:' yields select * from Win32_PageFile
                // where Drive = 'c:'.
                selectQuery += " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(selectQuery);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                // connectTimeout counts minutes, and the default of 20 gives a twenty-minute query
                // timeout. Connect has already run by this point, so the timeout does not cover
                // it.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The collection and searcher are disposed after the loop has wrapped every
                // result.
                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject obj in results) {
                        items.Add(new Win32_PageFile(obj));
                    }
                }
            }
            return items;
        }
        
        /// <summary>
        /// Calls the WMI TakeOwnerShip method with an unfilled parameter template. The uint
        /// ReturnValue is passed back without being interpreted, and it becomes null if absent or
        /// not a UInt32.
        /// </summary>
        public uint? TakeOwnerShip() {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("TakeOwnerShip");
            // A failure of the call itself surfaces as an exception from InvokeMethod, not as a
            // return value.
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("TakeOwnerShip", inParams, null);
            return (outParams["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Option and SecurityDescriptor are stored into the template by name before the call. A
        /// null Option goes in as null.
        /// </summary>
        public uint? ChangeSecurityPermissions(uint? Option, Win32_SecurityDescriptor SecurityDescriptor) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissions");
            inParams["Option"] = Option;
            inParams["SecurityDescriptor"] = SecurityDescriptor;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("ChangeSecurityPermissions", inParams, null);
            return (outParams["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Copy and Rename each take one FileName in-parameter and return the method's uint
        /// ReturnValue unchanged. The wrapper's own properties are not refreshed afterwards.
        /// </summary>
        public uint? Copy(String FileName) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Copy");
            inParams["FileName"] = FileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Copy", inParams, null);
            return (outParams["ReturnValue"] as uint?);
        }
        
        public uint? Rename(String FileName) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Rename");
            inParams["FileName"] = FileName;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Rename", inParams, null);
            return (outParams["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Deletes through the wrapped object. The wrapper keeps its earlier property values,
        /// because nothing here reloads them.
        /// </summary>
        public uint? Delete() {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Delete");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Delete", inParams, null);
            return (outParams["ReturnValue"] as uint?);
        }
        
        /// <summary>
        /// Compress and Uncompress take no inputs, so the template goes to InvokeMethod as fetched.
        /// </summary>
        public uint? Compress() {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Compress");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Compress", inParams, null);
            return (outParams["ReturnValue"] as uint?);
        }
        
        public uint? Uncompress() {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Uncompress");
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("Uncompress", inParams, null);
            return (outParams["ReturnValue"] as uint?);
        }

        /// <summary>
        /// Unlike TakeOwnerShip, this wraps the whole out-parameter object, so the caller can read
        /// both ReturnValue and StopFileName. Recursive and StartFileName are passed as given, with
        /// null staying null.
        /// </summary>
        public Win32_PageFile_TakeOwnerShipExReturnValue TakeOwnerShipEx(bool? Recursive, String StartFileName) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("TakeOwnerShipEx");
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("TakeOwnerShipEx", inParams, null);
            return new Win32_PageFile_TakeOwnerShipExReturnValue(outParams);
        }

        /// <summary>
        /// Fills all four in-parameters by name, then returns the out-parameters wrapped for
        /// ReturnValue and StopFileName access.
        /// </summary>
        public Win32_PageFile_ChangeSecurityPermissionsExReturnValue ChangeSecurityPermissionsEx(uint? Option, bool? Recursive, Win32_SecurityDescriptor SecurityDescriptor, String StartFileName) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissionsEx");
            inParams["Option"] = Option;
            inParams["Recursive"] = Recursive;
            inParams["SecurityDescriptor"] = SecurityDescriptor;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("ChangeSecurityPermissionsEx", inParams, null);
            return new Win32_PageFile_ChangeSecurityPermissionsExReturnValue(outParams);
        }

        /// <summary>
        /// FileName, Recursive and StartFileName are set by name. The result wrapper holds the
        /// out-parameters of this single call.
        /// </summary>
        public Win32_PageFile_CopyExReturnValue CopyEx(String FileName, bool? Recursive, String StartFileName) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CopyEx");
            inParams["FileName"] = FileName;
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("CopyEx", inParams, null);
            return new Win32_PageFile_CopyExReturnValue(outParams);
        }

        /// <summary>
        /// StartFileName is the only input here. The out-parameters come back wrapped, the same as
        /// the other Ex methods.
        /// </summary>
        public Win32_PageFile_DeleteExReturnValue DeleteEx(String StartFileName) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("DeleteEx");
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("DeleteEx", inParams, null);
            return new Win32_PageFile_DeleteExReturnValue(outParams);
        }

        /// <summary>
        /// CompressEx and UncompressEx take the same two inputs and differ only in the WMI method
        /// name they invoke.
        /// </summary>
        public Win32_PageFile_CompressExReturnValue CompressEx(bool? Recursive, String StartFileName) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CompressEx");
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("CompressEx", inParams, null);
            return new Win32_PageFile_CompressExReturnValue(outParams);
        }

        public Win32_PageFile_UncompressExReturnValue UncompressEx(bool? Recursive, String StartFileName) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("UncompressEx");
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            ManagementBaseObject outParams = ManagementObject.InvokeMethod("UncompressEx", inParams, null);
            return new Win32_PageFile_UncompressExReturnValue(outParams);
        }

        /// <summary>
        /// The result is read as bool?, unlike the uint? codes of the other methods. It is null if
        /// the out-parameter is absent or not boolean.
        /// </summary>
        public bool? GetEffectivePermission(uint? Permissions) {
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetEffectivePermission");
            inParams["Permissions"] = Permissions;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetEffectivePermission", inParams, null);
            return (outParams["ReturnValue"] as bool?);
        }
        
        /// <summary>
        /// Exposes the out-parameters of one TakeOwnerShipEx call. Its properties index the
        /// ManagementBaseObject returned by InvokeMethod, and its setters change only that
        /// in-memory object.
        /// </summary>
        public class Win32_PageFile_TakeOwnerShipExReturnValue {
            
            public System.Management.ManagementBaseObject ManagementBaseObject {get; set;}
            
            public uint? ReturnValue {
                get {
                    return (this.ManagementBaseObject["ReturnValue"] as uint?);
                }
                set {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            /// <summary>
            /// "as string" gives null when StopFileName holds no string value.
            /// </summary>
            public string StopFileName {
                get {
                    return (this.ManagementBaseObject["StopFileName"] as string);
                }
                set {
                    this.ManagementBaseObject["StopFileName"] = value;
                }
            }
            
            public Win32_PageFile_TakeOwnerShipExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds the out-parameters of one ChangeSecurityPermissionsEx call. It reads ReturnValue
        /// as uint? and StopFileName as string, the same as the other Ex result wrappers.
        /// </summary>
        public class Win32_PageFile_ChangeSecurityPermissionsExReturnValue {

            public System.Management.ManagementBaseObject ManagementBaseObject {get; set;}

            public uint? ReturnValue {
                get {
                    return (this.ManagementBaseObject["ReturnValue"] as uint?);
                }
                set {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public string StopFileName {
                get {
                    return (this.ManagementBaseObject["StopFileName"] as string);
                }
                set {
                    this.ManagementBaseObject["StopFileName"] = value;
                }
            }

            public Win32_PageFile_ChangeSecurityPermissionsExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds the out-parameters of one CopyEx call. Values reflect that call only and are never
        /// refreshed.
        /// </summary>
        public class Win32_PageFile_CopyExReturnValue {

            public System.Management.ManagementBaseObject ManagementBaseObject {get; set;}

            public uint? ReturnValue {
                get {
                    return (this.ManagementBaseObject["ReturnValue"] as uint?);
                }
                set {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public string StopFileName {
                get {
                    return (this.ManagementBaseObject["StopFileName"] as string);
                }
                set {
                    this.ManagementBaseObject["StopFileName"] = value;
                }
            }

            public Win32_PageFile_CopyExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds the out-parameters of one DeleteEx call. The accessors throw if the wrapped object
        /// is null.
        /// </summary>
        public class Win32_PageFile_DeleteExReturnValue {

            public System.Management.ManagementBaseObject ManagementBaseObject {get; set;}

            public uint? ReturnValue {
                get {
                    return (this.ManagementBaseObject["ReturnValue"] as uint?);
                }
                set {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public string StopFileName {
                get {
                    return (this.ManagementBaseObject["StopFileName"] as string);
                }
                set {
                    this.ManagementBaseObject["StopFileName"] = value;
                }
            }

            public Win32_PageFile_DeleteExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds the out-parameters of one CompressEx call, read by name from the returned object.
        /// </summary>
        public class Win32_PageFile_CompressExReturnValue {

            public System.Management.ManagementBaseObject ManagementBaseObject {get; set;}

            public uint? ReturnValue {
                get {
                    return (this.ManagementBaseObject["ReturnValue"] as uint?);
                }
                set {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public string StopFileName {
                get {
                    return (this.ManagementBaseObject["StopFileName"] as string);
                }
                set {
                    this.ManagementBaseObject["StopFileName"] = value;
                }
            }

            public Win32_PageFile_CompressExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds the out-parameters of one UncompressEx call, with the same two accessors as the
        /// other Ex results.
        /// </summary>
        public class Win32_PageFile_UncompressExReturnValue {

            public System.Management.ManagementBaseObject ManagementBaseObject {get; set;}

            public uint? ReturnValue {
                get {
                    return (this.ManagementBaseObject["ReturnValue"] as uint?);
                }
                set {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public string StopFileName {
                get {
                    return (this.ManagementBaseObject["StopFileName"] as string);
                }
                set {
                    this.ManagementBaseObject["StopFileName"] = value;
                }
            }

            public Win32_PageFile_UncompressExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
    }
}
