/*
 * Wraps one WMI Win32_CodecFile instance from the root\cimv2 namespace, exposing its properties as
 * typed accessors and its methods as C# calls. GetInstances connects to a machine, runs a WQL
 * select with an optional where clause, and wraps each returned ManagementObject. The instance
 * members then read and write that shared object through its string indexer. Each method call
 * fetches the method's input-parameter object by name, fills it, invokes the method on the same
 * object and reads ReturnValue from the output. The Ex methods instead return a small nested
 * wrapper over the whole output object, so StopFileName can be read alongside ReturnValue.
 */
namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Every property and method goes through ManagementObject, so it must be set by the
    /// constructor or by GetInstances before any other member is used. If it is null, each accessor
    /// and method throws NullReferenceException.
    /// </summary>
    public class Win32_CodecFile
    {
        /// <summary>
        /// The wrapped WMI object shared by all accessors and methods. Replacing it sends every
        /// later read, write and call to the new instance.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<uint> AccessMask
        {
            // The as cast returns null both when the WMI property is null and when its boxed value
            // is not a uint, so callers cannot tell those two cases apart. The uint, ulong and
            // bool getters below all work this way.
            get => ManagementObject["AccessMask"] as System.Nullable<uint>;
            // Assigning a null uint? boxes to a null reference, which sets the property to null.
            // Writes change only this in-memory object, and nothing in this class calls Put to
            // send them back to WMI.
            set => ManagementObject["AccessMask"] = value;
        }

        public System.Nullable<bool> Archive
        {
            get => ManagementObject["Archive"] as System.Nullable<bool>;
            set => ManagementObject["Archive"] = value;
        }

        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        public System.Nullable<bool> Compressed
        {
            get => ManagementObject["Compressed"] as System.Nullable<bool>;
            set => ManagementObject["Compressed"] = value;
        }

        public string CompressionMethod
        {
            get => ManagementObject["CompressionMethod"] as string;
            set => ManagementObject["CompressionMethod"] = value;
        }

        public string CreationClassName
        {
            get => ManagementObject["CreationClassName"] as string;
            set => ManagementObject["CreationClassName"] = value;
        }

        public System.Nullable<System.DateTime> CreationDate
        {
            // WMI holds dates as DMTF text in the form yyyymmddHHMMSS.mmmmmmsUUU. The null check
            // runs first, so a missing date returns null instead of reaching
            // ManagementDateTimeConverter.ToDateTime, which parses the text into a local DateTime.
            get => ManagementObject["CreationDate"] == null ? (System.Nullable<System.DateTime>)null : global::System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["CreationDate"] as string);
            // The setter stores the DateTime? as given, without converting it back to DMTF text.
            set => ManagementObject["CreationDate"] = value;
        }

        public string CSCreationClassName
        {
            get => ManagementObject["CSCreationClassName"] as string;
            set => ManagementObject["CSCreationClassName"] = value;
        }

        public string CSName
        {
            get => ManagementObject["CSName"] as string;
            set => ManagementObject["CSName"] = value;
        }

        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        public string Drive
        {
            get => ManagementObject["Drive"] as string;
            set => ManagementObject["Drive"] = value;
        }

        public string EightDotThreeFileName
        {
            get => ManagementObject["EightDotThreeFileName"] as string;
            set => ManagementObject["EightDotThreeFileName"] = value;
        }

        public System.Nullable<bool> Encrypted
        {
            get => ManagementObject["Encrypted"] as System.Nullable<bool>;
            set => ManagementObject["Encrypted"] = value;
        }

        public string EncryptionMethod
        {
            get => ManagementObject["EncryptionMethod"] as string;
            set => ManagementObject["EncryptionMethod"] = value;
        }

        public string Extension
        {
            get => ManagementObject["Extension"] as string;
            set => ManagementObject["Extension"] = value;
        }

        public string FileName
        {
            get => ManagementObject["FileName"] as string;
            set => ManagementObject["FileName"] = value;
        }

        public System.Nullable<ulong> FileSize
        {
            // WMI uint64 values arrive boxed as ulong, which this cast accepts. A value boxed as
            // any other numeric type would read as null.
            get => ManagementObject["FileSize"] as System.Nullable<ulong>;
            set => ManagementObject["FileSize"] = value;
        }

        public string FileType
        {
            get => ManagementObject["FileType"] as string;
            set => ManagementObject["FileType"] = value;
        }

        public string FSCreationClassName
        {
            get => ManagementObject["FSCreationClassName"] as string;
            set => ManagementObject["FSCreationClassName"] = value;
        }

        public string FSName
        {
            get => ManagementObject["FSName"] as string;
            set => ManagementObject["FSName"] = value;
        }

        public string Group
        {
            get => ManagementObject["Group"] as string;
            set => ManagementObject["Group"] = value;
        }

        public System.Nullable<bool> Hidden
        {
            get => ManagementObject["Hidden"] as System.Nullable<bool>;
            set => ManagementObject["Hidden"] = value;
        }

        public System.Nullable<System.DateTime> InstallDate
        {
            // Same null-first DMTF conversion as CreationDate.
            get => ManagementObject["InstallDate"] == null ? (System.Nullable<System.DateTime>)null : global::System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            set => ManagementObject["InstallDate"] = value;
        }

        public System.Nullable<ulong> InUseCount
        {
            // Read through the same ulong cast as FileSize.
            get => ManagementObject["InUseCount"] as System.Nullable<ulong>;
            set => ManagementObject["InUseCount"] = value;
        }

        public System.Nullable<System.DateTime> LastAccessed
        {
            // Same null-first DMTF conversion as CreationDate.
            get => ManagementObject["LastAccessed"] == null ? (System.Nullable<System.DateTime>)null : global::System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastAccessed"] as string);
            set => ManagementObject["LastAccessed"] = value;
        }

        public System.Nullable<System.DateTime> LastModified
        {
            // Same null-first DMTF conversion as CreationDate.
            get => ManagementObject["LastModified"] == null ? (System.Nullable<System.DateTime>)null : global::System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["LastModified"] as string);
            set => ManagementObject["LastModified"] = value;
        }

        public string Manufacturer
        {
            get => ManagementObject["Manufacturer"] as string;
            set => ManagementObject["Manufacturer"] = value;
        }

        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        public string Path
        {
            get => ManagementObject["Path"] as string;
            set => ManagementObject["Path"] = value;
        }

        public System.Nullable<bool> Readable
        {
            get => ManagementObject["Readable"] as System.Nullable<bool>;
            set => ManagementObject["Readable"] = value;
        }

        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }

        public System.Nullable<bool> System
        {
            get => ManagementObject["System"] as System.Nullable<bool>;
            set => ManagementObject["System"] = value;
        }

        public string Version
        {
            get => ManagementObject["Version"] as string;
            set => ManagementObject["Version"] = value;
        }

        public System.Nullable<bool> Writeable
        {
            get => ManagementObject["Writeable"] as System.Nullable<bool>;
            set => ManagementObject["Writeable"] = value;
        }

        /// <summary>
        /// 使用已有对象构建实例
        /// </summary>
        /// <param name="obj">已连接的对象</param>
        public Win32_CodecFile(System.Management.ManagementObject obj)
        {
            // No query is made here. The object is used as passed, so it may come from
            // GetInstances or from any ManagementObject the caller already holds.
            ManagementObject = obj;
        }

        /// <summary>
        /// GetInstances
        /// </summary>
        /// <param name="computerName">可以是字符串&quot;&quot;,&quot;本机&quot;,或计算机IP</param>
        /// <param name="filter">过滤条件[WQL](https://msdn.microsoft.com/en-us/library/aa392263.aspx)</param>
        /// <param name="connectTimeout">连接计算机的超时时间,单位为分钟,默认20分钟</param>
        /// <returns>返回类实例列表</returns>
        public static System.Collections.Generic.IList<Win32_CodecFile> GetInstances(string computerName = ".", string filter = "",
 int connectTimeout = 20)
        {
            // Collects wrappers in the order the query returns them. An empty result gives an
            // empty list, never null.
            var WMIInstances = new System.Collections.Generic.List<Win32_CodecFile>();
            // Builds a path such as \\host\root\cimv2. The default "." selects the local machine.
            var WMIScope = new System.Management.ManagementScope(string.Format("\\\\{0}\\root\\cimv2", computerName));
            // Connect runs before the query, so an unreachable machine or a refused connection
            // throws here rather than during enumeration.
            WMIScope.Connect();
            // The filter is appended verbatim after where, so it must be valid WQL. For example,
            // filter "Extension = 'dll'" gives select * from Win32_CodecFile where Extension =
            // 'dll'. A null or empty filter selects every instance.
            string wql = "select * from Win32_CodecFile";
            if (!string.IsNullOrEmpty(filter))
            { wql += " where " + filter; }
            var WMIQuery = new System.Management.ObjectQuery(wql);
            using (var WMISearch = new System.Management.ManagementObjectSearcher(WMIScope, WMIQuery))
            {
                // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default
                // of 20 becomes a 20-minute timeout. It is set on the searcher's options and
                // governs the query, not the Connect call above.
                WMISearch.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Get runs the query. The using blocks dispose the collection and the searcher,
                // while the wrapped objects stay referenced from the list.
                using (var WMIResults = WMISearch.Get())
                {
                    // The foreach casts each result to ManagementObject and wraps it in exactly
                    // one instance.
                    foreach (System.Management.ManagementObject WMIObject in WMIResults)
                    { WMIInstances.Add(new Win32_CodecFile(WMIObject)); }
                }
            }

            return WMIInstances;
        }

        /// <summary>
        /// TakeOwnerShip
        /// </summary>
        public System.Nullable<uint> TakeOwnerShip()
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("TakeOwnerShip");
            // The parameter object is fetched and passed even though no inputs are set.
            // InvokeMethod returns the output object, and ReturnValue is read from it with as, so
            // a missing or non-uint value becomes null. Passing null for the options uses default
            // invocation options.
            return ManagementObject.InvokeMethod("TakeOwnerShip", methodParams, null)["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// ChangeSecurityPermissions
        /// </summary>
        /// <param name="Option">方法的更改选项。可能的取值为：1、Add ACE；2、Set ACE；3、Delete ACE。</param>
        /// <param name="SecurityDescriptor">方法的安全描述符输入参数，描述安全权限。如果该参数为空，则方法使用文件或目录的自主控制列表（DACL）中的现有安全权限。</param>
        public System.Nullable<uint> ChangeSecurityPermissions(System.Nullable<uint> Option, MelvoTro.root.cimv2.Win32_SecurityDescriptor SecurityDescriptor)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissions");
            // The parameter names must match the WMI method signature exactly. A null Option boxes
            // to a null reference and sets the parameter to null.
            methodParams["Option"] = Option;
            // The Win32_SecurityDescriptor wrapper is stored as given; it is not unwrapped to an
            // underlying WMI object here.
            methodParams["SecurityDescriptor"] = SecurityDescriptor;
            // Returns the method's numeric result code, or null if ReturnValue is absent or not a
            // uint.
            return ManagementObject.InvokeMethod("ChangeSecurityPermissions", methodParams, null)["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="FileName">复制文件到新的位置</param>
        public System.Nullable<uint> Copy(string FileName)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Copy");
            // The target path is passed straight through, with no check here that it is non-null
            // or well formed.
            methodParams["FileName"] = FileName;
            // Only the result code comes back. This object still refers to the source file.
            return ManagementObject.InvokeMethod("Copy", methodParams, null)["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Rename
        /// </summary>
        /// <param name="FileName">文件的新名称。该值可包括路径。</param>
        public System.Nullable<uint> Rename(string FileName)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Rename");
            // The new name is passed as given. The path held by this wrapper's object is not
            // updated by this call.
            methodParams["FileName"] = FileName;
            // Returns the result code, read the same way as in TakeOwnerShip.
            return ManagementObject.InvokeMethod("Rename", methodParams, null)["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Delete
        /// </summary>
        public System.Nullable<uint> Delete()
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Delete");
            // Follows the same pattern as TakeOwnerShip. The result code is the only feedback on
            // whether the file was removed.
            return ManagementObject.InvokeMethod("Delete", methodParams, null)["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Compress
        /// </summary>
        public System.Nullable<uint> Compress()
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Compress");
            // Follows the same pattern as TakeOwnerShip. The Compressed property of this in-memory
            // object is not refreshed by the call.
            return ManagementObject.InvokeMethod("Compress", methodParams, null)["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Uncompress
        /// </summary>
        public System.Nullable<uint> Uncompress()
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Uncompress");
            // Follows the same pattern as Compress and reports the result code only.
            return ManagementObject.InvokeMethod("Uncompress", methodParams, null)["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// Output wrapper for TakeOwnerShipEx. It keeps the whole output object rather than only
        /// ReturnValue, so StopFileName is read from the same result. The other Ex result classes
        /// below have the same shape.
        /// </summary>
        public class Win32_CodecFile_TakeOwnerShipExReturnValue
        {
            /// <summary>
            /// Holds the object returned by InvokeMethod. Both properties index into it.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// 返回值
            /// </summary>
            public System.Nullable<uint> ReturnValue
            {
                // Null when the output has no ReturnValue or holds a value that is not a uint.
                get => ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                // Writes change only this output object, not the file or the WMI instance.
                set => ManagementBaseObject["ReturnValue"] = value;
            }

            /// <summary>
            /// 停止文件名
            /// </summary>
            public string StopFileName
            {
                // Null when the output carries no stop name.
                get => ManagementBaseObject["StopFileName"] as string;
                set => ManagementBaseObject["StopFileName"] = value;
            }

            public Win32_CodecFile_TakeOwnerShipExReturnValue(System.Management.ManagementBaseObject obj)
            {
                // No copy is made; the output object from InvokeMethod is used directly.
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// TakeOwnerShipEx
        /// </summary>
        /// <param name="Recursive">指定是否递归执行操作的布尔参数。 如果为 True，则该方法将递归调用目录中的所有子目录和文件。 如果为 False，则只在当前目录（如果下一个文件名参数为空）或文件名属性中的当前文件上完成该操作。 如果类是文件，则将忽略该参数。</param>
        /// <param name="StartFileName">操作应在其上开始的第一个文件（主要在递归调用失败时）。 如果在执行方法时出现错误，返回值将是 &apos;Not Supported&apos; 错误代码，StopFileName 属性将包含用于终止该方法的文件的名称。 在这种情况下，您可以再次调用该方法，将 StartFileName 属性设置为 StopFileName 的值，以恢复文件的遍历。</param>
        public Win32_CodecFile_TakeOwnerShipExReturnValue TakeOwnerShipEx(System.Nullable<bool> Recursive, string StartFileName)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("TakeOwnerShipEx");
            // Recursive and StartFileName are passed as given. A null value for either boxes to a
            // null reference and sets that parameter to null.
            methodParams["Recursive"] = Recursive;
            methodParams["StartFileName"] = StartFileName;
            // The full output object is wrapped instead of indexing ReturnValue, so the caller
            // reads ReturnValue and StopFileName from one result.
            return new Win32_CodecFile_TakeOwnerShipExReturnValue(ManagementObject.InvokeMethod("TakeOwnerShipEx", methodParams, null));
        }

        /// <summary>
        /// Same layout as the TakeOwnerShipEx result, wrapping the ChangeSecurityPermissionsEx
        /// output.
        /// </summary>
        public class Win32_CodecFile_ChangeSecurityPermissionsExReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// 返回值
            /// </summary>
            public System.Nullable<uint> ReturnValue
            {
                // Null when ReturnValue is missing or not a uint.
                get => ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                set => ManagementBaseObject["ReturnValue"] = value;
            }

            /// <summary>
            /// 停止文件名
            /// </summary>
            public string StopFileName
            {
                // Null when the output carries no stop name.
                get => ManagementBaseObject["StopFileName"] as string;
                set => ManagementBaseObject["StopFileName"] = value;
            }

            public Win32_CodecFile_ChangeSecurityPermissionsExReturnValue(System.Management.ManagementBaseObject obj)
            {
                // Uses the output object as given.
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// ChangeSecurityPermissionsEx
        /// </summary>
        /// <param name="Option">方法的更改选项。可能的取值为：1、Add ACE；2、Set ACE；3、Delete ACE。</param>
        /// <param name="Recursive">指定是否递归执行操作的布尔参数。 如果为 True，则该方法将递归调用目录中的所有子目录和文件。 如果为 False，则只在当前目录（如果下一个文件名参数为空）或文件名属性中的当前文件上完成该操作。 如果类是文件，则将忽略该参数。</param>
        /// <param name="SecurityDescriptor">方法的安全描述符输入参数，描述安全权限。如果该参数为空，则方法使用文件或目录的自主控制列表（DACL）中的现有安全权限。</param>
        /// <param name="StartFileName">操作应在其上开始的第一个文件（主要在递归调用失败时）。 如果在执行方法时出现错误，返回值将是 &apos;Not Supported&apos; 错误代码，StopFileName 属性将包含用于终止该方法的文件的名称。 在这种情况下，您可以再次调用该方法，将 StartFileName 属性设置为 StopFileName 的值，以恢复文件的遍历。</param>
        public Win32_CodecFile_ChangeSecurityPermissionsExReturnValue ChangeSecurityPermissionsEx(System.Nullable<uint> Option, System.Nullable<bool> Recursive, MelvoTro.root.cimv2.Win32_SecurityDescriptor SecurityDescriptor, string StartFileName)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("ChangeSecurityPermissionsEx");
            // Same name-matched filling as ChangeSecurityPermissions, plus the two traversal
            // inputs.
            methodParams["Option"] = Option;
            methodParams["Recursive"] = Recursive;
            // The security descriptor wrapper is stored as given, as in ChangeSecurityPermissions.
            methodParams["SecurityDescriptor"] = SecurityDescriptor;
            methodParams["StartFileName"] = StartFileName;
            // Wraps the whole output object so StopFileName is available for resuming.
            return new Win32_CodecFile_ChangeSecurityPermissionsExReturnValue(ManagementObject.InvokeMethod("ChangeSecurityPermissionsEx", methodParams, null));
        }

        /// <summary>
        /// Same layout as the TakeOwnerShipEx result, wrapping the CopyEx output.
        /// </summary>
        public class Win32_CodecFile_CopyExReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// 返回值
            /// </summary>
            public System.Nullable<uint> ReturnValue
            {
                // Null when ReturnValue is missing or not a uint.
                get => ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                set => ManagementBaseObject["ReturnValue"] = value;
            }

            /// <summary>
            /// 停止文件名
            /// </summary>
            public string StopFileName
            {
                // Null when the output carries no stop name.
                get => ManagementBaseObject["StopFileName"] as string;
                set => ManagementBaseObject["StopFileName"] = value;
            }

            public Win32_CodecFile_CopyExReturnValue(System.Management.ManagementBaseObject obj)
            {
                // Uses the output object as given.
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// CopyEx
        /// </summary>
        /// <param name="FileName">复制文件到新的位置</param>
        /// <param name="Recursive">指定是否递归执行操作的布尔参数。 如果为 True，则该方法将递归调用目录中的所有子目录和文件。 如果为 False，则只在当前目录（如果下一个文件名参数为空）或文件名属性中的当前文件上完成该操作。 如果类是文件，则将忽略该参数。</param>
        /// <param name="StartFileName">操作应在其上开始的第一个文件（主要在递归调用失败时）。 如果在执行方法时出现错误，返回值将是 &apos;Not Supported&apos; 错误代码，StopFileName 属性将包含用于终止该方法的文件的名称。 在这种情况下，您可以再次调用该方法，将 StartFileName 属性设置为 StopFileName 的值，以恢复文件的遍历。</param>
        public Win32_CodecFile_CopyExReturnValue CopyEx(string FileName, System.Nullable<bool> Recursive, string StartFileName)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("CopyEx");
            // The destination path is passed as given, with no check here.
            methodParams["FileName"] = FileName;
            methodParams["Recursive"] = Recursive;
            methodParams["StartFileName"] = StartFileName;
            // Wraps the full output object rather than only the result code.
            return new Win32_CodecFile_CopyExReturnValue(ManagementObject.InvokeMethod("CopyEx", methodParams, null));
        }

        /// <summary>
        /// Same layout as the TakeOwnerShipEx result, wrapping the DeleteEx output.
        /// </summary>
        public class Win32_CodecFile_DeleteExReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// 返回值
            /// </summary>
            public System.Nullable<uint> ReturnValue
            {
                // Null when ReturnValue is missing or not a uint.
                get => ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                set => ManagementBaseObject["ReturnValue"] = value;
            }

            /// <summary>
            /// 停止文件名
            /// </summary>
            public string StopFileName
            {
                // Null when the output carries no stop name.
                get => ManagementBaseObject["StopFileName"] as string;
                set => ManagementBaseObject["StopFileName"] = value;
            }

            public Win32_CodecFile_DeleteExReturnValue(System.Management.ManagementBaseObject obj)
            {
                // Uses the output object as given.
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// DeleteEx
        /// </summary>
        /// <param name="StartFileName">操作应在其上开始的第一个文件（主要在递归调用失败时）。 如果在执行方法时出现错误，返回值将是 &apos;Not Supported&apos; 错误代码，StopFileName 属性将包含用于终止该方法的文件的名称。 在这种情况下，您可以再次调用该方法，将 StartFileName 属性设置为 StopFileName 的值，以恢复文件的遍历。</param>
        public Win32_CodecFile_DeleteExReturnValue DeleteEx(string StartFileName)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("DeleteEx");
            // DeleteEx takes only StartFileName; there is no Recursive input in this wrapper.
            methodParams["StartFileName"] = StartFileName;
            // Wraps the full output object so the stop name can be read.
            return new Win32_CodecFile_DeleteExReturnValue(ManagementObject.InvokeMethod("DeleteEx", methodParams, null));
        }

        /// <summary>
        /// Same layout as the TakeOwnerShipEx result, wrapping the CompressEx output.
        /// </summary>
        public class Win32_CodecFile_CompressExReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// 返回值
            /// </summary>
            public System.Nullable<uint> ReturnValue
            {
                // Null when ReturnValue is missing or not a uint.
                get => ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                set => ManagementBaseObject["ReturnValue"] = value;
            }

            /// <summary>
            /// 停止文件名
            /// </summary>
            public string StopFileName
            {
                // Null when the output carries no stop name.
                get => ManagementBaseObject["StopFileName"] as string;
                set => ManagementBaseObject["StopFileName"] = value;
            }

            public Win32_CodecFile_CompressExReturnValue(System.Management.ManagementBaseObject obj)
            {
                // Uses the output object as given.
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// CompressEx
        /// </summary>
        /// <param name="Recursive">指定是否递归执行操作的布尔参数。 如果为 True，则该方法将递归调用目录中的所有子目录和文件。 如果为 False，则只在当前目录（如果下一个文件名参数为空）或文件名属性中的当前文件上完成该操作。 如果类是文件，则将忽略该参数。</param>
        /// <param name="StartFileName">操作应在其上开始的第一个文件（主要在递归调用失败时）。 如果在执行方法时出现错误，返回值将是 &apos;Not Supported&apos; 错误代码，StopFileName 属性将包含用于终止该方法的文件的名称。 在这种情况下，您可以再次调用该方法，将 StartFileName 属性设置为 StopFileName 的值，以恢复文件的遍历。</param>
        public Win32_CodecFile_CompressExReturnValue CompressEx(System.Nullable<bool> Recursive, string StartFileName)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("CompressEx");
            // A null Recursive boxes to a null reference and sets the parameter to null.
            methodParams["Recursive"] = Recursive;
            methodParams["StartFileName"] = StartFileName;
            // Wraps the full output object, as the other Ex methods do.
            return new Win32_CodecFile_CompressExReturnValue(ManagementObject.InvokeMethod("CompressEx", methodParams, null));
        }

        /// <summary>
        /// Same layout as the TakeOwnerShipEx result, wrapping the UncompressEx output.
        /// </summary>
        public class Win32_CodecFile_UncompressExReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }

            /// <summary>
            /// 返回值
            /// </summary>
            public System.Nullable<uint> ReturnValue
            {
                // Null when ReturnValue is missing or not a uint.
                get => ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                set => ManagementBaseObject["ReturnValue"] = value;
            }

            /// <summary>
            /// 停止文件名
            /// </summary>
            public string StopFileName
            {
                // Null when the output carries no stop name.
                get => ManagementBaseObject["StopFileName"] as string;
                set => ManagementBaseObject["StopFileName"] = value;
            }

            public Win32_CodecFile_UncompressExReturnValue(System.Management.ManagementBaseObject obj)
            {
                // Uses the output object as given.
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// UncompressEx
        /// </summary>
        /// <param name="Recursive">指定是否递归执行操作的布尔参数。 如果为 True，则该方法将递归调用目录中的所有子目录和文件。 如果为 False，则只在当前目录（如果下一个文件名参数为空）或文件名属性中的当前文件上完成该操作。 如果类是文件，则将忽略该参数。</param>
        /// <param name="StartFileName">操作应在其上开始的第一个文件（主要在递归调用失败时）。 如果在执行方法时出现错误，返回值将是 &apos;Not Supported&apos; 错误代码，StopFileName 属性将包含用于终止该方法的文件的名称。 在这种情况下，您可以再次调用该方法，将 StartFileName 属性设置为 StopFileName 的值，以恢复文件的遍历。</param>
        public Win32_CodecFile_UncompressExReturnValue UncompressEx(System.Nullable<bool> Recursive, string StartFileName)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("UncompressEx");
            // Same inputs as CompressEx, filled by name.
            methodParams["Recursive"] = Recursive;
            methodParams["StartFileName"] = StartFileName;
            // Wraps the full output object, as CompressEx does.
            return new Win32_CodecFile_UncompressExReturnValue(ManagementObject.InvokeMethod("UncompressEx", methodParams, null));
        }

        /// <summary>
        /// GetEffectivePermission
        /// </summary>
        /// <param name="Permissions">存取权限</param>
        public System.Nullable<bool> GetEffectivePermission(System.Nullable<uint> Permissions)
        {
            // 获取方法参数
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("GetEffectivePermission");
            // The Permissions mask is passed as given; a null value sets the parameter to null.
            methodParams["Permissions"] = Permissions;
            // ReturnValue is read as bool? here rather than uint?, so the result is null when the
            // output holds no boolean.
            return ManagementObject.InvokeMethod("GetEffectivePermission", methodParams, null)["ReturnValue"] as System.Nullable<bool>;
        }
    }
}
