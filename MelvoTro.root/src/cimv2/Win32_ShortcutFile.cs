namespace MelvoTro.root.cimv2 { 

    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    ///     <para>The Win32_ShortcutFile WMI class represents a file name extension that provides a shortcut to a physical file being managed.</para>
    ///     <para>The following syntax is simplified from Managed Object Format(MOF) code and includes all of the inherited properties.</para>
    ///     <para>Namespace:       root\CIMV2</para>
    ///     <para>Version:         5.2.3790.0</para>
    ///     <para>Remarks:         Shortcut files are somewhat analogous to a "soft link" in UNIX-based platforms.</para>
    /// </summary>
    public class Win32_ShortcutFile
    {
    
        /// <summary>
        ///     The ManagementObject instance.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        ///     <para>Qualifiers: ValueMap</para>
        ///     <para>Access mask for a file handle opened using the Open Method.</para>
        ///     <para>Values: </para>
        ///     <para> 1 - File_Read_Data</para>
        ///     <para> 2 - File_Write_Data</para>
        ///     <para> 4 - File_Append_Data</para>
        ///     <para> 8 - File_Read_EA</para>
        /// </summary>
        public System.Nullable<uint> AccessMask {
            get {
                return ManagementObject["AccessMask"] as uint?;
            }
            set {
                ManagementObject["AccessMask"] = value;
            }
        }

        /// <summary>
        ///     <para>Indicates that a file has been backed up since it was last modified. This property can be set to FALSE when a file is modified and set to TRUE by a backup program.</para>
        /// </summary>
        public System.Nullable<bool> Archive {
            get {
                return ManagementObject["Archive"] as bool?;
            }
            set {
                ManagementObject["Archive"] = value;
            }
        }

        /// <summary>
        ///     <para>A short textual description (one-line string) of the object.</para>
        ///     <para>MaxLen() = 64</para>
        /// </summary>
        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        ///     <para>Indicates whether this file or directory is compressed using NTFS file system compression functionality or HPFS file system compression.</para>
        /// </summary>
        public System.Nullable<bool> Compressed {
            get {
                return ManagementObject["Compressed"] as bool?;
            }
            set {
                ManagementObject["Compressed"] = value;
            }
        }

        /// <summary>
        ///     <para>Algorithm or tool used to compress the logical file.</para>
        ///     <para>Maximum value length = 512. (Entities with these value class can accommodate values with lengths up to 512 characters.)</para>
        /// </summary>
        public string CompressionMethod {
            get {
                return ManagementObject["CompressionMethod"] as string;
            }
            set {
                ManagementObject["CompressionMethod"] = value;
            }
        }

        /// <summary>
        ///     <para>CreationClassName indicates the name of the class or the subclass used in the creation of an instance. When used with the other key properties of this class, this property allows all instances of this class and its subclasses to be uniquely identified.</para>
        ///     <para>MaxLen() = 256</para>
        /// </summary>
        public string CreationClassName {
            get {
                return ManagementObject["CreationClassName"] as string;
            }
            set {
                ManagementObject["CreationClassName"] = value;
            }
        }

        /// <summary>
        ///     <para>Date and time of the file's creation.</para>
        /// </summary>
        public System.Nullable<DateTime> CreationDate {
            get {
                if (ManagementObject["CreationDate"] != null) {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string);
                }
                return null;
            }
            set {
                ManagementObject["CreationDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

        /// <summary>
        ///     <para>Class name of the scoping computer system. This property is inherited from CIM_File.</para>
        ///     <para>MaxLen() = 256</para>
        /// </summary>
        public string CSCreationClassName {
            get {
                return ManagementObject["CSCreationClassName"] as string;
            }
            set {
                ManagementObject["CSCreationClassName"] = value;
            }
        }

        /// <summary>
        ///     <para>The scoping System's Name. This property is inherited from CIM_File.</para>
        ///     <para>MaxLen() = 256</para>
        /// </summary>
        public string CSName {
            get {
                return ManagementObject["CSName"] as string;
            }
            set {
                ManagementObject["CSName"] = value;
            }
        }

        /// <summary>
        ///     <para>A textual description of the object.</para>
        ///     <para>MaxLen() = 256</para>
        /// </summary>
        public string Description {
            get {
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        ///     <para>Key property that indicates the logical disk drive where the file or directory is stored.</para>
        ///     <para>MaxLen() = 2</para>
        /// </summary>
        public string Drive {
            get {
                return ManagementObject["Drive"] as string;
            }
            set {
                ManagementObject["Drive"] = value;
            }
        }

        /// <summary>
        ///     <para>8.3 representation of the filename. If this property is NULL, an 8.3 filename is not created on the filesystem instance, and the GetShortFileName method does not return a value for that instance.</para>
        ///     <para>MaxLen() = 15</para>
        /// </summary>
        public string EightDotThreeFileName {
            get {
                return ManagementObject["EightDotThreeFileName"] as string;
            }
            set {
                ManagementObject["EightDotThreeFileName"] = value;
            }
        }

        /// <summary>
        ///     <para>Indicates whether the file or directory is encrypted.</para>
        /// </summary>
        public System.Nullable<bool> Encrypted {
            get {
                return ManagementObject["Encrypted"] as bool?;
            }
            set {
                ManagementObject["Encrypted"] = value;
            }
        }

        /// <summary>
        ///     <para>Algorithm or tool used to encrypt the logical file.</para>
        ///     <para>Maximum value length = 64. (Entities with these value class can accommodate values with lengths up to 64 characters.)</para>
        /// </summary>
        public string EncryptionMethod {
            get {
                return ManagementObject["EncryptionMethod"] as string;
            }
            set {
                ManagementObject["EncryptionMethod"] = value;
            }
        }

        /// <summary>
        ///     <para>File extension. Key property for the Win32_ShortcutFile class.</para>
        ///     <para>MaxLen() = 255</para>
        /// </summary>
        public string Extension {
            get {
                return ManagementObject["Extension"] as string;
            }
            set {
                ManagementObject["Extension"] = value;
            }
        }

        /// <summary>
        ///     <para>Key property that indicates the file or directory for the short cut file.</para>
        ///     <para>MaxLen() = 255</para>
        /// </summary>
        public string FileName {
            get {
                return ManagementObject["FileName"] as string;
            }
            set {
                ManagementObject["FileName"] = value;
            }
        }

        /// <summary>
        ///     <para>Size of the file, in bytes. This property does not apply to directories.</para>
        /// </summary>
        public System.Nullable<ulong> FileSize {
            get {
                return ManagementObject["FileSize"] as ulong?;
            }
            set {
                ManagementObject["FileSize"] = value;
            }
        }

        /// <summary>
        ///     <para>File type.</para>
        ///     <para>MaxLen() = 128</para>
        /// </summary>
        public string FileType {
            get {
                return ManagementObject["FileType"] as string;
            }
            set {
                ManagementObject["FileType"] = value;
            }
        }

        /// <summary>
        ///     <para>The CreationClassName attribute value (and one or more CSName, CSCreationClassName and/or FSName attribute values) of the file's scoping filesystem.</para>
        ///     <para>MaxLen() = 256</para>
        /// </summary>
        public string FSCreationClassName {
            get {
                return ManagementObject["FSCreationClassName"] as string;
            }
            set {
                ManagementObject["FSCreationClassName"] = value;
            }
        }

        /// <summary>
        ///     <para>The Name attribute value of the file's scoping filesystem.</para>
        ///     <para>MaxLen() = 256</para>
        /// </summary>
        public string FSName {
            get {
                return ManagementObject["FSName"] as string;
            }
            set {
                ManagementObject["FSName"] = value;
            }
        }

        /// <summary>
        ///     <para>Indicates whether the file or directory is hidden.</para>
        /// </summary>
        public System.Nullable<bool> Hidden {
            get {
                return ManagementObject["Hidden"] as bool?;
            }
            set {
                ManagementObject["Hidden"] = value;
            }
        }

        /// <summary>
        ///     <para>Indicates when the object was installed. Lack of a value does not indicate that the object is not installed.</para>
        /// </summary>
        public System.Nullable<DateTime> InstallDate {
            get {
                if (ManagementObject["InstallDate"] != null) {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                return null;
            }
            set {
                ManagementObject["InstallDate"] = value;
            }
        }

        /// <summary>
        ///     <para>InUseCount shows if a file is currently being used by a process.</para>
        /// </summary>
        public System.Nullable<ulong> InUseCount {
            get {
                return ManagementObject["InUseCount"] as ulong?;
            }
            set {
                ManagementObject["InUseCount"] = value;
            }
        }

        /// <summary>
        ///     <para>The most recent date the file is accessed.</para>
        /// </summary>
        public System.Nullable<DateTime> LastAccessed {
            get {
                if (ManagementObject["LastAccessed"] != null) {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastAccessed"] as string);
                }
                return null;
            }
            set {
                ManagementObject["LastAccessed"] = value;
            }
        }

        /// <summary>
        ///     <para>The most recent date the file is updated.</para>
        /// </summary>
        public System.Nullable<DateTime> LastModified {
            get {
                if (ManagementObject["LastModified"] != null) {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["LastModified"] as string);
                }
                return null;
            }
            set {
                ManagementObject["LastModified"] = value;
            }
        }

        /// <summary>
        ///     <para>Entity that makes or distributes the object.</para>
        ///     <para>MaxLen() = 256</para>
        /// </summary>
        public string Manufacturer {
            get {
                return ManagementObject["Manufacturer"] as string;
            }
            set {
                ManagementObject["Manufacturer"] = value;
            }
        }

        /// <summary>
        ///     <para>Name of the Entity. For CIM_ManagedSystemElement subclasses, this property is inherited and augmented with key qualifiers.</para>
        ///     <para>MaxLen() = 1024</para>
        /// </summary>
        public string Name {
            get {
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        ///     <para>Key property that indicates the path for the short cut file.</para>
        ///     <para>MaxLen() = 255</para>
        /// </summary>
        public string Path {
            get {
                return ManagementObject["Path"] as string;
            }
            set {
                ManagementObject["Path"] = value;
            }
        }

        /// <summary>
        ///     <para>Indicates whether the the file can be read from.</para>
        /// </summary>
        public System.Nullable<bool> Readable {
            get {
                return ManagementObject["Readable"] as bool?;
            }
            set {
                ManagementObject["Readable"] = value;
            }
        }

        /// <summary>
        ///     <para>This property states the current status of the filesystem object (the meaning of the status is the same as that defined for the Status property of the CIM_ManagedSystemElement class).</para>
        ///     <para>MaxLen() = 10. (Entities with these value class can accommodate values with lengths up to 10 characters.)</para>
        ///     <para>Values: OK, Error, Degraded, Pred Fail, Starting, Stopping, Service, Stressed, NonRecover, No Contact, Lost Comm</para>
        /// </summary>
        public string Status {
            get {
                return ManagementObject["Status"] as string;
            }
            set {
                ManagementObject["Status"] = value;
            }
        }

        /// <summary>
        ///     <para>Indicates whether this is a system file.</para>
        /// </summary>
        public System.Nullable<bool> System {
            get {
                return ManagementObject["System"] as bool?;
            }
            set {
                ManagementObject["System"] = value;
            }
        }

        /// <summary>
        ///     <para>Specifies the target that the file name extension is linked to.</para>
        ///     <para>MaxLen() = 255</para>
        /// </summary>
        public string Target {
            get {
                return ManagementObject["Target"] as string;
            }
            set {
                ManagementObject["Target"] = value;
            }
        }

        /// <summary>
        ///     <para>Version of the file. This property does not apply to directories. Version is a string typically in the form of "A.B.C.D," where A is the Major Version, B is the Minor Version, C is the Revision, and D is the Build Number.</para>
        ///     <para>MaxLen() = 64</para>
        /// </summary>
        public string Version {
            get {
                return ManagementObject["Version"] as string;
            }
            set {
                ManagementObject["Version"] = value;
            }
        }

        /// <summary>
        ///     <para>Indicates whether the the file can be written to.</para>
        /// </summary>
        public System.Nullable<bool> Writeable {
            get {
                return ManagementObject["Writeable"] as bool?;
            }
            set {
                ManagementObject["Writeable"] = value;
            }
        }

        /// <summary>
        ///     <para>Constructor.</para>
        ///     <para>params:</para>
        ///     <para> ManagementObject - the ManagementObject value</para>
        /// </summary>
        public Win32_ShortcutFile(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        ///     <para>Implemented as a method to support server side filtering of results without exposing underlying query language.</para>
        ///     <para>returns:</para>
        ///     <para> filter - the result of the get request to be filtered</para>
        ///     <para>throws: System.Management.ManagementException</para>
        /// </summary>
        public static IList<Win32_ShortcutFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {

            var result = new List<Win32_ShortcutFile>();

            /// Create a management scope
            var ms = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");

            /// Connect to the WMI interface
            ms.Connect();

            /// Build an object query
            string objectQueryBuilder = @"select * from Win32_ShortcutFile";

            /// Filter the result if any criteria was specified
            if (!string.IsNullOrEmpty(filter)) {
                objectQueryBuilder += (@" where " + filter);
            }

            var query = new System.Management.ObjectQuery(objectQueryBuilder);

            /// Create a searcher for the query
            using (var searcher = new System.Management.ManagementObjectSearcher(ms, query)) {

                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                /// Execute the query and parse the results
                using (var collection = searcher.Get()) {
                    foreach (System.Management.ManagementObject obj in collection) {
                        result.Add(new Win32_ShortcutFile(obj));
                    }
                }
            }

            return result;
        }

        /// <summary>
        ///     <para>Takes ownership of a file for the current user.</para>
        ///     <para>Returns one of the following values.</para>
        ///     <para>0 Success</para>
        ///     <para>2 Access denied</para>
        ///     <para>8 Unknown failure</para>
        ///     <para>9 Privilege ID not held</para>
        ///     <para>21 Invalid parameter</para>
        /// </summary>
        public System.Nullable<uint> TakeOwnerShip() {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("TakeOwnerShip");

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("TakeOwnerShip", inParams, null);
    
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        ///     <para>Changes the access permissions for a file for an account.</para>
        /// </summary>
        public System.Nullable<uint> ChangeSecurityPermissions(System.Nullable<uint> Option, Win32_SecurityDescriptor SecurityDescriptor) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissions");

            /// Set values for in parameters
            inParams["Option"] = Option;
            inParams["SecurityDescriptor"] = SecurityDescriptor;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("ChangeSecurityPermissions", inParams, null);
    
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        ///     <para>Copies a file to a new file name.</para>
        ///     <para>Returns one of the following values.</para>
        ///     <para>0 Successful completion.</para>
        ///     <para>2 Access denied.</para>
        ///     <para>5 Unspecified error.</para>
        ///     <para>8 Other.</para>
        ///     <para>10 File system not NTFS.</para>
        ///     <para>11 Destination file system does not support requested file system features.</para>
        ///     <para>12 File not found.</para>
        ///     <para>13 Disk full.</para>
        ///     <para>14 Duplicate file.</para>
        ///     <para>15 Not enough quota available to process this command.</para>
        ///     <para>16 Invalid target file extension.</para>
        ///     <para>17 Source filename is invalid or has too many characters.</para>
        ///     <para>18 Destination filename is invalid or has too many characters.</para>
        ///     <para>19 File is read-only.</para>
        ///     <para>21 Invalid parameter.</para>
        ///     <para>22 Source drive is removable.</para>
        ///     <para>23 Insufficient disk space.</para>
        ///     <para>24 System or startup file.</para>
        ///     <para>25 in-use.</para>
        ///     <para>26 Destination drive is removable.</para>
        ///     <para>27 Cannot create destination file.</para>
        /// </summary>
        public System.Nullable<uint> Copy(string FileName) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Copy");

            /// Set values for in parameters
            inParams["FileName"] = FileName;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Copy", inParams, null);
    
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        ///     <para>Renames a file on the file system without moving the file to a different location in the file hierarchy.</para>
        ///     <para>Returns one of the following integer values that indicates success or failure.</para>
        ///     <para>0 - Successful completion.</para>
        ///     <para>2 - Access denied.</para>
        ///     <para>5 - Unspecified error.</para>
        ///     <para>8 - Other.</para>
        ///     <para>10 - File system not NTFS.</para>
        ///     <para>11 - Destination file system does not support requested file system features.</para>
        ///     <para>12 - File not found.</para>
        ///     <para>13 - Disk full.</para>
        ///     <para>14 - Duplicate file.</para>
        ///     <para>15 - Not enough quota available to process this command.</para>
        ///     <para>16 - Invalid target file extension.</para>
        ///     <para>17 - Source filename is invalid or has too many characters.</para>
        ///     <para>18 - Destination filename is invalid or has too many characters.</para>
        ///     <para>19 - File is read-only.</para>
        ///     <para>21 - Invalid parameter.</para>
        ///     <para>22 - Source drive is compressed.</para>
        ///     <para>23 - Insufficient disk space.</para>
        ///     <para>24 - System or startup file.</para>
        ///     <para>25 - File in use.</para>
        ///     <para>26 - Destination drive is compressed.</para>
        ///     <para>27 - Cannot create destination file.</para>
        /// </summary>
        public System.Nullable<uint> Rename(string FileName) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Rename");

            /// Set values for in parameters
            inParams["FileName"] = FileName;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Rename", inParams, null);
    
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        ///     <para>Deletes the current file or directory.</para>
        ///     <para>Returns one of the following values.</para>
        ///     <para>0 Successful completion.</para>
        ///     <para>2 Access denied.</para>
        ///     <para>5 Unspecified error.</para>
        ///     <para>8 Other.</para>
        ///     <para>12 File not found.</para>
        ///     <para>18 Invalid filename.</para>
        ///     <para>19 File is read-only.</para>
        ///     <para>21 Invalid parameter.</para>
        ///     <para>23 Insufficient disk space.</para>
        ///     <para>24 System or startup file.</para>
        ///     <para>25 File in use.</para>
        /// </summary>
        public System.Nullable<uint> Delete() {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Delete");

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Delete", inParams, null);
    
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        ///     <para>Compresses a file.</para>
        ///     <para>Returns one of the following values.</para>
        ///     <para>0 Successful completion.</para>
        ///     <para>2 Access denied.</para>
        ///     <para>5 Unspecified error.</para>
        ///     <para>8 Other.</para>
        ///     <para>11 File system does not support requested file system features.</para>
        ///     <para>12 File not found.</para>
        ///     <para>13 Out of memory.</para>
        ///     <para>19 File is not a normal file.</para>
        ///     <para>21 Invalid parameter.</para>
        /// </summary>
        public System.Nullable<uint> Compress() {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Compress");

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Compress", inParams, null);
    
            return outParams["ReturnValue"] as uint?;
        }

        /// <summary>
        ///     <para>Uncompresses a file.</para>
        ///     <para>Returns one of the following values.</para>
        ///     <para>0 Successful completion.</para>
        ///     <para>2 Access denied.</para>
        ///     <para>5 Unspecified error.</para>
        ///     <para>8 Other.</para>
        ///     <para>12 File not found.</para>
        ///     <para>13 Out of memory.</para>
        ///     <para>19 File is not compressed.</para>
        ///     <para>21 Invalid parameter.</para>
        /// </summary>
        public System.Nullable<uint> Uncompress() {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Uncompress");

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Uncompress", inParams, null);
    
            return outParams["ReturnValue"] as uint?;
        }

        public class Win32_ShortcutFile_TakeOwnerShipExReturnValue {
    
            /// <summary>
            ///     <para>The ManagementBaseObject instance.</para>
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
    
            /// <summary>
            ///     <para>Method return code. Zero indicates success. Nonzero indicates an error code.</para>
            /// </summary>
            public System.Nullable<uint> ReturnValue {
                get {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Name of file that could not be processed.</para>
            /// </summary>
            public string StopFileName {
                get {
                    return ManagementBaseObject["StopFileName"] as string;
                }
                set {
                    ManagementBaseObject["StopFileName"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Constructor.</para>
            ///     <para>params:</para>
            ///     <para> ManagementObject - the ManagementBaseObject value</para>
            /// </summary>
            public Win32_ShortcutFile_TakeOwnerShipExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        ///     <para>Takes ownership of a file for the current user.</para>
        ///     <para>params:</para>
        ///     <para> Recursive - </para>
        ///     <para> StartFileName - </para>
        ///     <para>returns:</para>
        ///     <para> ReturnValue - Method return code. Zero indicates success. Nonzero indicates an error code.</para>
        ///     <para/>
        ///     <para> StopFileName - Name of file that could not be processed.</para>
        ///     <para>Returns one of the following values.</para>
        ///     <para>0 Success</para>
        ///     <para>2 Access denied</para>
        ///     <para>8 Unknown failure</para>
        ///     <para>9 Privilege ID not held</para>
        ///     <para>21 Invalid parameter</para>
        /// </summary>
        public Win32_ShortcutFile_TakeOwnerShipExReturnValue TakeOwnerShipEx(System.Nullable<bool> Recursive, string StartFileName) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("TakeOwnerShipEx");

            /// Set values for in parameters
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            return new Win32_ShortcutFile_TakeOwnerShipExReturnValue(ManagementObject.InvokeMethod("TakeOwnerShipEx", inParams, null));
        }

        public class Win32_ShortcutFile_ChangeSecurityPermissionsExReturnValue {
    
            /// <summary>
            ///     <para>The ManagementBaseObject instance.</para>
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
    
            /// <summary>
            ///     <para>Method return code. Zero indicates success. Nonzero indicates an error code.</para>
            /// </summary>
            public System.Nullable<uint> ReturnValue {
                get {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Name of file that could not be processed.</para>
            /// </summary>
            public string StopFileName {
                get {
                    return ManagementBaseObject["StopFileName"] as string;
                }
                set {
                    ManagementBaseObject["StopFileName"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Constructor.</para>
            ///     <para>params:</para>
            ///     <para> ManagementObject - the ManagementBaseObject value</para>
            /// </summary>
            public Win32_ShortcutFile_ChangeSecurityPermissionsExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        ///     <para>Changes the access permissions for a file for an account.</para>
        ///     <para>params:</para>
        ///     <para> Option - </para>
        ///     <para> Recursive - </para>
        ///     <para> SecurityDescriptor - </para>
        ///     <para> StartFileName - </para>
        ///     <para>returns:</para>
        ///     <para> ReturnValue - Method return code. Zero indicates success. Nonzero indicates an error code.</para>
        ///     <para/>
        ///     <para> StopFileName - Name of file that could not be processed.</para>
        /// </summary>
        public Win32_ShortcutFile_ChangeSecurityPermissionsExReturnValue ChangeSecurityPermissionsEx(System.Nullable<uint> Option, System.Nullable<bool> Recursive, Win32_SecurityDescriptor SecurityDescriptor, string StartFileName) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissionsEx");

            /// Set values for in parameters
            inParams["Option"] = Option;
            inParams["Recursive"] = Recursive;
            inParams["SecurityDescriptor"] = SecurityDescriptor;
            inParams["StartFileName"] = StartFileName;

            return new Win32_ShortcutFile_ChangeSecurityPermissionsExReturnValue(ManagementObject.InvokeMethod("ChangeSecurityPermissionsEx", inParams, null));
        }

        public class Win32_ShortcutFile_CopyExReturnValue {
    
            /// <summary>
            ///     <para>The ManagementBaseObject instance.</para>
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
    
            /// <summary>
            ///     <para>Method return code. Zero indicates success. Nonzero indicates an error code.</para>
            /// </summary>
            public System.Nullable<uint> ReturnValue {
                get {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Name of file that could not be processed.</para>
            /// </summary>
            public string StopFileName {
                get {
                    return ManagementBaseObject["StopFileName"] as string;
                }
                set {
                    ManagementBaseObject["StopFileName"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Constructor.</para>
            ///     <para>params:</para>
            ///     <para> ManagementObject - the ManagementBaseObject value</para>
            /// </summary>
            public Win32_ShortcutFile_CopyExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        ///     <para>Recursively copies a file or directory to a new file name.</para>
        ///     <para>params:</para>
        ///     <para> FileName - </para>
        ///     <para> Recursive - </para>
        ///     <para> StartFileName - </para>
        ///     <para>returns:</para>
        ///     <para> ReturnValue - Method return code. Zero indicates success. Nonzero indicates an error code.</para>
        ///     <para/>
        ///     <para> StopFileName - Name of file that could not be processed.</para>
        /// </summary>
        public Win32_ShortcutFile_CopyExReturnValue CopyEx(string FileName, System.Nullable<bool> Recursive, string StartFileName) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CopyEx");

            /// Set values for in parameters
            inParams["FileName"] = FileName;
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            return new Win32_ShortcutFile_CopyExReturnValue(ManagementObject.InvokeMethod("CopyEx", inParams, null));
        }

        public class Win32_ShortcutFile_DeleteExReturnValue {
    
            /// <summary>
            ///     <para>The ManagementBaseObject instance.</para>
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
    
            /// <summary>
            ///     <para>Method return code. Zero indicates success. Nonzero indicates an error code.</para>
            /// </summary>
            public System.Nullable<uint> ReturnValue {
                get {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Name of file that could not be processed.</para>
            /// </summary>
            public string StopFileName {
                get {
                    return ManagementBaseObject["StopFileName"] as string;
                }
                set {
                    ManagementBaseObject["StopFileName"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Constructor.</para>
            ///     <para>params:</para>
            ///     <para> ManagementObject - the ManagementBaseObject value</para>
            /// </summary>
            public Win32_ShortcutFile_DeleteExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        ///     <para>Recursively deletes files and subdirectories in a directory.</para>
        ///     <para>params:</para>
        ///     <para> StartFileName - </para>
        ///     <para>returns:</para>
        ///     <para> ReturnValue - Method return code. Zero indicates success. Nonzero indicates an error code.</para>
        ///     <para/>
        ///     <para> StopFileName - Name of file that could not be processed.</para>
        /// </summary>
        public Win32_ShortcutFile_DeleteExReturnValue DeleteEx(string StartFileName) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("DeleteEx");

            /// Set values for in parameters
            inParams["StartFileName"] = StartFileName;

            return new Win32_ShortcutFile_DeleteExReturnValue(ManagementObject.InvokeMethod("DeleteEx", inParams, null));
        }

        public class Win32_ShortcutFile_CompressExReturnValue {
    
            /// <summary>
            ///     <para>The ManagementBaseObject instance.</para>
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
    
            /// <summary>
            ///     <para>Method return code. Zero indicates success. Nonzero indicates an error code.</para>
            /// </summary>
            public System.Nullable<uint> ReturnValue {
                get {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Name of file that could not be processed.</para>
            /// </summary>
            public string StopFileName {
                get {
                    return ManagementBaseObject["StopFileName"] as string;
                }
                set {
                    ManagementBaseObject["StopFileName"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Constructor.</para>
            ///     <para>params:</para>
            ///     <para> ManagementObject - the ManagementBaseObject value</para>
            /// </summary>
            public Win32_ShortcutFile_CompressExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        ///     <para>Recursively compresses files and subdirectories in a directory.</para>
        ///     <para>params:</para>
        ///     <para> Recursive - </para>
        ///     <para> StartFileName - </para>
        ///     <para>returns:</para>
        ///     <para> ReturnValue - Method return code. Zero indicates success. Nonzero indicates an error code.</para>
        ///     <para/>
        ///     <para> StopFileName - Name of file that could not be processed.</para>
        /// </summary>
        public Win32_ShortcutFile_CompressExReturnValue CompressEx(System.Nullable<bool> Recursive, string StartFileName) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("CompressEx");

            /// Set values for in parameters
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            return new Win32_ShortcutFile_CompressExReturnValue(ManagementObject.InvokeMethod("CompressEx", inParams, null));
        }

        public class Win32_ShortcutFile_UncompressExReturnValue {
    
            /// <summary>
            ///     <para>The ManagementBaseObject instance.</para>
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
    
            /// <summary>
            ///     <para>Method return code. Zero indicates success. Nonzero indicates an error code.</para>
            /// </summary>
            public System.Nullable<uint> ReturnValue {
                get {
                    return ManagementBaseObject["ReturnValue"] as uint?;
                }
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Name of file that could not be processed.</para>
            /// </summary>
            public string StopFileName {
                get {
                    return ManagementBaseObject["StopFileName"] as string;
                }
                set {
                    ManagementBaseObject["StopFileName"] = value;
                }
            }
    
            /// <summary>
            ///     <para>Constructor.</para>
            ///     <para>params:</para>
            ///     <para> ManagementObject - the ManagementBaseObject value</para>
            /// </summary>
            public Win32_ShortcutFile_UncompressExReturnValue(System.Management.ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        ///     <para>Recursively uncompresses files and subdirectories in a directory.</para>
        ///     <para>params:</para>
        ///     <para> Recursive - </para>
        ///     <para> StartFileName - </para>
        ///     <para>returns:</para>
        ///     <para> ReturnValue - Method return code. Zero indicates success. Nonzero indicates an error code.</para>
        ///     <para/>
        ///     <para> StopFileName - Name of file that could not be processed.</para>
        /// </summary>
        public Win32_ShortcutFile_UncompressExReturnValue UncompressEx(System.Nullable<bool> Recursive, string StartFileName) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("UncompressEx");

            /// Set values for in parameters
            inParams["Recursive"] = Recursive;
            inParams["StartFileName"] = StartFileName;

            return new Win32_ShortcutFile_UncompressExReturnValue(ManagementObject.InvokeMethod("UncompressEx", inParams, null));
        }

        /// <summary>
        ///     <para>Determines whether the calling process has a specified level of access to the file.</para>
        ///     <para>params:</para>
        ///     <para> Permissions - </para>
        ///     <para>returns:</para>
        ///     <para> ReturnValue - </para>
        /// </summary>
        public System.Nullable<bool> GetEffectivePermission(System.Nullable<uint> Permissions) {

            /// Get value for an in parameter
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetEffectivePermission");

            /// Set values for in parameters
            inParams["Permissions"] = Permissions;

            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetEffectivePermission", inParams, null);
    
            return outParams["ReturnValue"] as bool?;
        }
    }
}
