using System.Collections.Generic;
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    
    
    // Namespace path for this instance is: root\cimv2
    public class Win32_FileSpecification
    {
        
        // Private property to hold the WMI namespace in which the class resides.
        private const string CreatedWmiNamespace = "root\\cimv2";
        
        // Private property to hold the name of WMI class which created this class.
        private const string CreatedClassName = "Win32_FileSpecification";

        // Property to hold the underlying WMI object.
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Property representing Attributes.</para>
        /// </summary>
        public uint? Attributes
        {
            get
            {
                return ManagementObject["Attributes"] as uint?;
            }
            set
            {
                ManagementObject["Attributes"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing Caption.</para>
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing CheckID.</para>
        /// </summary>
        public string CheckID
        {
            get
            {
                return ManagementObject["CheckID"] as string;
            }
            set
            {
                ManagementObject["CheckID"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing CheckMode.</para>
        /// </summary>
        public bool? CheckMode
        {
            get
            {
                return ManagementObject["CheckMode"] as bool? == null ? (bool?)null : (bool)ManagementObject["CheckMode"];
            }
            set
            {
                ManagementObject["CheckMode"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing CheckSum.</para>
        /// </summary>
        public uint? CheckSum
        {
            get
            {
                return ManagementObject["CheckSum"] as uint?;
            }
            set
            {
                ManagementObject["CheckSum"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing CRC1.</para>
        /// </summary>
        public uint? CRC1
        {
            get
            {
                return ManagementObject["CRC1"] as uint?;
            }
            set
            {
                ManagementObject["CRC1"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing CRC2.</para>
        /// </summary>
        public uint? CRC2
        {
            get
            {
                return ManagementObject["CRC2"] as uint?;
            }
            set
            {
                ManagementObject["CRC2"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing CreateTimeStamp.</para>
        /// </summary>
        public DateTime? CreateTimeStamp
        {
            get
            {
                return (ManagementObject["CreateTimeStamp"] != null) ? (DateTime?)ManagementDateTimeConverter.ToDateTime(ManagementObject["CreateTimeStamp"] as string) : null;
            }
            set
            {
                ManagementObject["CreateTimeStamp"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing Description.</para>
        /// </summary>
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing FileID.</para>
        /// </summary>
        public string FileID
        {
            get
            {
                return ManagementObject["FileID"] as string;
            }
            set
            {
                ManagementObject["FileID"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing FileSize.</para>
        /// </summary>
        public ulong? FileSize
        {
            get
            {
                return ManagementObject["FileSize"] as ulong?;
            }
            set
            {
                ManagementObject["FileSize"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing Language.</para>
        /// </summary>
        public string Language
        {
            get
            {
                return ManagementObject["Language"] as string;
            }
            set
            {
                ManagementObject["Language"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing MD5Checksum.</para>
        /// </summary>
        public string MD5Checksum
        {
            get
            {
                return ManagementObject["MD5Checksum"] as string;
            }
            set
            {
                ManagementObject["MD5Checksum"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing Name.</para>
        /// </summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing Sequence.</para>
        /// </summary>
        public uint? Sequence
        {
            get
            {
                return ManagementObject["Sequence"] as uint?;
            }
            set
            {
                ManagementObject["Sequence"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing SoftwareElementID.</para>
        /// </summary>
        public string SoftwareElementID
        {
            get
            {
                return ManagementObject["SoftwareElementID"] as string;
            }
            set
            {
                ManagementObject["SoftwareElementID"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing SoftwareElementState.</para>
        /// </summary>
        public uint? SoftwareElementState
        {
            get
            {
                return ManagementObject["SoftwareElementState"] as uint?;
            }
            set
            {
                ManagementObject["SoftwareElementState"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing TargetOperatingSystem.</para>
        /// </summary>
        public uint? TargetOperatingSystem
        {
            get
            {
                return ManagementObject["TargetOperatingSystem"] as uint?;
            }
            set
            {
                ManagementObject["TargetOperatingSystem"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing Version.</para>
        /// </summary>
        public string Version
        {
            get
            {
                return ManagementObject["Version"] as string;
            }
            set
            {
                ManagementObject["Version"] = value;
            }
        }

        /// <summary>
        /// <para>Constructor.</para>
        /// </summary>
        public Win32_FileSpecification(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #region Methods

        /// <summary>
        /// <para>Retrieves a list of objects of type Win32_FileSpecification based on the query and connection parameters. <para>See WMI documentation at: <see href="https://docs.microsoft.com/en-us/previous-versions/windows/desktop/wsi/win32-filespecification" /></para></para>
        /// </summary>
        /// <param name="computerName">Optional. Name of the computer to connect to.</param>
        /// <param name="filter">Optional. WMI Query filter. For example, "Name LIKE '%' AND Cost >= <value> and Cost <= <value> AND DateCreated >= <value> and DateCreated <= <value>"  </param>
        /// <param name="connectTimeout">Optional. WMI connect timeout in seconds. Defaults to 20. </param>
        public static IList<Win32_FileSpecification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_FileSpecification> list = new List<Win32_FileSpecification>();
            ManagementScope scope = new ManagementScope($"\\\\{computerName}\\{CreatedWmiNamespace}");
            scope.Connect();
            string query = $"select * from {CreatedClassName}";
            if (!string.IsNullOrEmpty(filter))
            {
                query += $" where {filter}";
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        list.Add(new Win32_FileSpecification(obj));
                    }
                }
            }
            return list;
        }


        /// <summary>
        /// <para>Defines a set of files and properties which can be checked for validity.</para>
        /// </summary>
        ///        <remarks>
        /// When PerformCheck returns a value that is not Success, the error may be fixable.  Installers or Provisioning engines may fix the error according to the setting specified in the object. For example, a MSI may repair a file, fix a section in the ini file, or simply do a version upgrade. 
        /// 
        ///         A system reboot may happen if the operation needs to lock the files or lock the kernel. Please see additional documentation in the WMI schema.
        ///         </remarks>
        /// <example>
        /// <code language="C#">
        /// try{                                            
        ///         Console.WriteLine("Invoking Win32_FileSpecification.Invoke method.");
        /// uint? returnValue = win32_FileSpecification.Invoke();
        ///     Console.WriteLine("Method successfully invoked.");
        ///     Console.WriteLine("Return Value: {0}",returnValue);
        /// }
        ///     catch (ManagementException err){
        ///         Console.WriteLine("An error occurred while trying to invoke Invoke method. Error: " + (string)err.Message);
        /// }
        /// </code>
        /// </example>
        public uint? Invoke()
        {
            ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Invoke");
            var outParams = ManagementObject.InvokeMethod("Invoke", methodParams, null);
            return outParams["ReturnValue"] as uint?;
        }
        #endregion
    }
}
