/*
 * Wraps one WMI CIM_LogicalFile instance with typed properties over its fields, a query that lists
 * matching instances, and calls to the instance's WMI methods. GetInstances connects to root\cimv2
 * on the chosen machine, runs a WQL select and wraps each result. Each method fetches the WMI
 * method's in-parameter object, fills it by name, invokes the method and reads the out-parameters.
 * The Ex variants return a nested wrapper over the whole out-parameter object instead of just
 * ReturnValue. Properties and methods share only the ManagementObject property, so replacing it
 * redirects all of them.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    public class CIM_LogicalFile
    {
        /// <summary>
        /// Every accessor indexes this object and every method invokes on it, so it must be set
        /// before use, normally by the constructor. Property setters change only this in-memory
        /// copy until something calls Put on it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Unboxing with `as Nullable&lt;uint&gt;` returns null both when the field is empty and
        /// when the boxed value has any type other than uint, so null alone does not prove the
        /// field was unset. The bool and ulong properties below behave the same way.
        /// </summary>
        public Nullable<uint> AccessMask { get { return ManagementObject["AccessMask"] as Nullable<uint>; } set { ManagementObject["AccessMask"] = value; } }
        public Nullable<bool> Archive { get { return ManagementObject["Archive"] as Nullable<bool>; } set { ManagementObject["Archive"] = value; } }
        public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
        public Nullable<bool> Compressed { get { return ManagementObject["Compressed"] as Nullable<bool>; } set { ManagementObject["Compressed"] = value; } }
        public string CompressionMethod { get { return ManagementObject["CompressionMethod"] as string; } set { ManagementObject["CompressionMethod"] = value; } }
        public string CreationClassName { get { return ManagementObject["CreationClassName"] as string; } set { ManagementObject["CreationClassName"] = value; } }
        /// <summary>
        /// Converts both ways. ToDateTime parses the stored DMTF string into a DateTime, and
        /// ToDmtfDateTime formats a set value back into DMTF text, with a null value written as
        /// null. InstallDate, LastAccessed and LastModified follow the same pattern.
        /// </summary>
        public Nullable<System.DateTime> CreationDate { get { if (ManagementObject["CreationDate"] != null) { return (Nullable<System.DateTime>) ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string); } return null; } set { ManagementObject["CreationDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }
        public string CSCreationClassName { get { return ManagementObject["CSCreationClassName"] as string; } set { ManagementObject["CSCreationClassName"] = value; } }
        public string CSName { get { return ManagementObject["CSName"] as string; } set { ManagementObject["CSName"] = value; } }
        public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
        public string Drive { get { return ManagementObject["Drive"] as string; } set { ManagementObject["Drive"] = value; } }
        public string EightDotThreeFileName { get { return ManagementObject["EightDotThreeFileName"] as string; } set { ManagementObject["EightDotThreeFileName"] = value; } }
        public Nullable<bool> Encrypted { get { return ManagementObject["Encrypted"] as Nullable<bool>; } set { ManagementObject["Encrypted"] = value; } }
        public string EncryptionMethod { get { return ManagementObject["EncryptionMethod"] as string; } set { ManagementObject["EncryptionMethod"] = value; } }
        public string Extension { get { return ManagementObject["Extension"] as string; } set { ManagementObject["Extension"] = value; } }
        public string FileName { get { return ManagementObject["FileName"] as string; } set { ManagementObject["FileName"] = value; } }
        public Nullable<ulong> FileSize { get { return ManagementObject["FileSize"] as Nullable<ulong>; } set { ManagementObject["FileSize"] = value; } }
        public string FileType { get { return ManagementObject["FileType"] as string; } set { ManagementObject["FileType"] = value; } }
        public string FSCreationClassName { get { return ManagementObject["FSCreationClassName"] as string; } set { ManagementObject["FSCreationClassName"] = value; } }
        public string FSName { get { return ManagementObject["FSName"] as string; } set { ManagementObject["FSName"] = value; } }
        public Nullable<bool> Hidden { get { return ManagementObject["Hidden"] as Nullable<bool>; } set { ManagementObject["Hidden"] = value; } }
        public Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return (Nullable<System.DateTime>) ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); } return null; } set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }
        public Nullable<ulong> InUseCount { get { return ManagementObject["InUseCount"] as Nullable<ulong>; } set { ManagementObject["InUseCount"] = value; } }
        public Nullable<System.DateTime> LastAccessed { get { if (ManagementObject["LastAccessed"] != null) { return (Nullable<System.DateTime>) ManagementDateTimeConverter.ToDateTime(ManagementObject["LastAccessed"] as string); } return null; } set { ManagementObject["LastAccessed"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }
        public Nullable<System.DateTime> LastModified { get { if (ManagementObject["LastModified"] != null) { return (Nullable<System.DateTime>) ManagementDateTimeConverter.ToDateTime(ManagementObject["LastModified"] as string); } return null; } set { ManagementObject["LastModified"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }
        public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
        public string Path { get { return ManagementObject["Path"] as string; } set { ManagementObject["Path"] = value; } }
        public Nullable<bool> Readable { get { return ManagementObject["Readable"] as Nullable<bool>; } set { ManagementObject["Readable"] = value; } }
        public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
        public Nullable<bool> System { get { return ManagementObject["System"] as Nullable<bool>; } set { ManagementObject["System"] = value; } }
        public Nullable<bool> Writeable { get { return ManagementObject["Writeable"] as Nullable<bool>; } set { ManagementObject["Writeable"] = value; } }
        public CIM_LogicalFile(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<CIM_LogicalFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_LogicalFile> result = new List<CIM_LogicalFile>();
            // The path is built as \\ plus the machine name plus \root\cimv2, so "." means the
            // local machine. Connect runs first, so a machine that cannot be reached fails here
            // before any query is built.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string queryString = "select * from CIM_LogicalFile";
            // filter is pasted after " where " exactly as given, so it must be valid WQL. For
            // example, "Extension = 'txt'" yields "select * from CIM_LogicalFile where Extension =
            // 'txt'"; null or "" leaves the select unfiltered.
            if (!string.IsNullOrEmpty(filter)) {
                queryString = queryString + " where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryString);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is the minutes argument of TimeSpan, so the default 20 gives the
                // search a 20-minute limit; it does not bound the earlier Connect.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // The using blocks dispose the collection and then the searcher after the loop has
                // wrapped every returned item.
                using (ManagementObjectCollection collection = searcher.Get())
                {
                    foreach(ManagementObject objectManagement in collection)
                    {
                        result.Add(new CIM_LogicalFile(objectManagement));
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Sends the method's in-parameters unchanged and returns its ReturnValue, or null when the
        /// out-parameters hold no uint there.
        /// </summary>
        public Nullable<uint> TakeOwnerShip()
        {
            // GetMethodParameters returns an argument object shaped by the class's method
            // definition. InvokeMethod with null options runs the call synchronously under default
            // invoke options and returns the out-parameter object.
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("TakeOwnerShip");
            ManagementBaseObject result = ManagementObject.InvokeMethod("TakeOwnerShip", inputArgs, null);
            return result["ReturnValue"] as Nullable<uint>;
        }
        /// <summary>
        /// Writes Option and SecurityDescriptor into the in-parameters under those names before
        /// invoking. A null Nullable argument boxes to null, so that parameter is sent empty.
        /// </summary>
        public Nullable<uint> ChangeSecurityPermissions(Nullable<uint> Option, Win32_SecurityDescriptor SecurityDescriptor)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("ChangeSecurityPermissions");
            inputArgs["Option"] = Option;
            inputArgs["SecurityDescriptor"] = SecurityDescriptor;
            ManagementBaseObject result = ManagementObject.InvokeMethod("ChangeSecurityPermissions", inputArgs, null);
            return result["ReturnValue"] as Nullable<uint>;
        }
        /// <summary>
        /// Copy and Rename below differ only in the invoked method name. Each sets the single
        /// FileName argument and returns ReturnValue as a uint or null.
        /// </summary>
        public Nullable<uint> Copy(string FileName)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("Copy");
            inputArgs["FileName"] = FileName;
            ManagementBaseObject result = ManagementObject.InvokeMethod("Copy", inputArgs, null);
            return result["ReturnValue"] as Nullable<uint>;
        }
        public Nullable<uint> Rename(string FileName)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("Rename");
            inputArgs["FileName"] = FileName;
            ManagementBaseObject result = ManagementObject.InvokeMethod("Rename", inputArgs, null);
            return result["ReturnValue"] as Nullable<uint>;
        }
        /// <summary>
        /// Delete, Compress and Uncompress send the default in-parameter object with nothing set
        /// and read back only ReturnValue.
        /// </summary>
        public Nullable<uint> Delete()
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("Delete");
            ManagementBaseObject result = ManagementObject.InvokeMethod("Delete", inputArgs, null);
            return result["ReturnValue"] as Nullable<uint>;
        }
        public Nullable<uint> Compress()
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("Compress");
            ManagementBaseObject result = ManagementObject.InvokeMethod("Compress", inputArgs, null);
            return result["ReturnValue"] as Nullable<uint>;
        }
        public Nullable<uint> Uncompress()
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("Uncompress");
            ManagementBaseObject result = ManagementObject.InvokeMethod("Uncompress", inputArgs, null);
            return result["ReturnValue"] as Nullable<uint>;
        }
        /// <summary>
        /// Unlike the plain methods, the Ex variants keep the whole out-parameter object, so
        /// callers can read both ReturnValue and StopFileName from the returned wrapper. Recursive
        /// and StartFileName are passed through exactly as given.
        /// </summary>
        public CIM_LogicalFile_TakeOwnerShipExReturnValue TakeOwnerShipEx(Nullable<bool> Recursive, string StartFileName)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("TakeOwnerShipEx");
            inputArgs["Recursive"] = Recursive;
            inputArgs["StartFileName"] = StartFileName;
            return new CIM_LogicalFile_TakeOwnerShipExReturnValue(ManagementObject.InvokeMethod("TakeOwnerShipEx", inputArgs, null));
        }
        /// <summary>
        /// Sets all four arguments by name before invoking; any null argument is stored as null.
        /// </summary>
        public CIM_LogicalFile_ChangeSecurityPermissionsExReturnValue ChangeSecurityPermissionsEx(Nullable<uint> Option, Nullable<bool> Recursive, Win32_SecurityDescriptor SecurityDescriptor, string StartFileName)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("ChangeSecurityPermissionsEx");
            inputArgs["Option"] = Option;
            inputArgs["Recursive"] = Recursive;
            inputArgs["SecurityDescriptor"] = SecurityDescriptor;
            inputArgs["StartFileName"] = StartFileName;
            return new CIM_LogicalFile_ChangeSecurityPermissionsExReturnValue(ManagementObject.InvokeMethod("ChangeSecurityPermissionsEx", inputArgs, null));
        }
        /// <summary>
        /// Same shape as TakeOwnerShipEx, with FileName set in addition to Recursive and
        /// StartFileName.
        /// </summary>
        public CIM_LogicalFile_CopyExReturnValue CopyEx(string FileName, Nullable<bool> Recursive, string StartFileName)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("CopyEx");
            inputArgs["FileName"] = FileName;
            inputArgs["Recursive"] = Recursive;
            inputArgs["StartFileName"] = StartFileName;
            return new CIM_LogicalFile_CopyExReturnValue(ManagementObject.InvokeMethod("CopyEx", inputArgs, null));
        }
        /// <summary>
        /// Only StartFileName is set here; no Recursive argument is written.
        /// </summary>
        public CIM_LogicalFile_DeleteExReturnValue DeleteEx(string StartFileName)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("DeleteEx");
            inputArgs["StartFileName"] = StartFileName;
            return new CIM_LogicalFile_DeleteExReturnValue(ManagementObject.InvokeMethod("DeleteEx", inputArgs, null));
        }
        /// <summary>
        /// CompressEx and UncompressEx below are identical apart from the invoked method name.
        /// </summary>
        public CIM_LogicalFile_CompressExReturnValue CompressEx(Nullable<bool> Recursive, string StartFileName)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("CompressEx");
            inputArgs["Recursive"] = Recursive;
            inputArgs["StartFileName"] = StartFileName;
            return new CIM_LogicalFile_CompressExReturnValue(ManagementObject.InvokeMethod("CompressEx", inputArgs, null));
        }
        public CIM_LogicalFile_UncompressExReturnValue UncompressEx(Nullable<bool> Recursive, string StartFileName)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("UncompressEx");
            inputArgs["Recursive"] = Recursive;
            inputArgs["StartFileName"] = StartFileName;
            return new CIM_LogicalFile_UncompressExReturnValue(ManagementObject.InvokeMethod("UncompressEx", inputArgs, null));
        }
        /// <summary>
        /// Reads ReturnValue as Nullable&lt;bool&gt; rather than uint, so a ReturnValue of any
        /// other boxed type also comes back as null.
        /// </summary>
        public Nullable<bool> GetEffectivePermission(Nullable<uint> Permissions)
        {
            ManagementBaseObject inputArgs = ManagementObject.GetMethodParameters("GetEffectivePermission");
            inputArgs["Permissions"] = Permissions;
            ManagementBaseObject result = ManagementObject.InvokeMethod("GetEffectivePermission", inputArgs, null);
            return result["ReturnValue"] as Nullable<bool>;
        }
        /// <summary>
        /// Holds the out-parameter object from TakeOwnerShipEx. ReturnValue and StopFileName read
        /// from and write to that object by name, and the five nested classes below repeat this
        /// shape for their own Ex methods.
        /// </summary>
        public class CIM_LogicalFile_TakeOwnerShipExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public Nullable<uint> ReturnValue { get { return ManagementBaseObject["ReturnValue"] as Nullable<uint>; } set { ManagementBaseObject["ReturnValue"] = value; } }
            /// <summary>
            /// Returns null when the out-parameters carry no string under StopFileName.
            /// </summary>
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; } }
            public CIM_LogicalFile_TakeOwnerShipExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameter wrapper returned by ChangeSecurityPermissionsEx, with the same two fields
        /// as the class above.
        /// </summary>
        public class CIM_LogicalFile_ChangeSecurityPermissionsExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public Nullable<uint> ReturnValue { get { return ManagementBaseObject["ReturnValue"] as Nullable<uint>; } set { ManagementBaseObject["ReturnValue"] = value; } }
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; } }
            public CIM_LogicalFile_ChangeSecurityPermissionsExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameter wrapper returned by CopyEx, with the same ReturnValue and StopFileName
        /// fields.
        /// </summary>
        public class CIM_LogicalFile_CopyExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public Nullable<uint> ReturnValue { get { return ManagementBaseObject["ReturnValue"] as Nullable<uint>; } set { ManagementBaseObject["ReturnValue"] = value; } }
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; } }
            public CIM_LogicalFile_CopyExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameter wrapper returned by DeleteEx, with the same ReturnValue and StopFileName
        /// fields.
        /// </summary>
        public class CIM_LogicalFile_DeleteExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public Nullable<uint> ReturnValue { get { return ManagementBaseObject["ReturnValue"] as Nullable<uint>; } set { ManagementBaseObject["ReturnValue"] = value; } }
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; } }
            public CIM_LogicalFile_DeleteExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameter wrapper returned by CompressEx, with the same ReturnValue and StopFileName
        /// fields.
        /// </summary>
        public class CIM_LogicalFile_CompressExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public Nullable<uint> ReturnValue { get { return ManagementBaseObject["ReturnValue"] as Nullable<uint>; } set { ManagementBaseObject["ReturnValue"] = value; } }
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; } }
            public CIM_LogicalFile_CompressExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameter wrapper returned by UncompressEx, with the same ReturnValue and
        /// StopFileName fields.
        /// </summary>
        public class CIM_LogicalFile_UncompressExReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }
            public Nullable<uint> ReturnValue { get { return ManagementBaseObject["ReturnValue"] as Nullable<uint>; } set { ManagementBaseObject["ReturnValue"] = value; } }
            public string StopFileName { get { return ManagementBaseObject["StopFileName"] as string; } set { ManagementBaseObject["StopFileName"] = value; } }
            public CIM_LogicalFile_UncompressExReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
