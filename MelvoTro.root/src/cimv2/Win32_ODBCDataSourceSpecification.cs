using System.Collections.Generic;
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    
    
    // Namespace path for this instance is: root\cimv2
    public class Win32_ODBCDataSourceSpecification
    {
        
        // Private property to hold the WMI namespace in which the class resides.
        private const string CreatedWmiNamespace = "root\\cimv2";
        
        // Private property to hold the name of WMI class which created this class.
        private const string CreatedClassName = "Win32_ODBCDataSourceSpecification";

        // Property to hold the underlying WMI object.
        public ManagementObject ManagementObject { get; set; }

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
        /// <para>Property representing DataSource.</para>
        /// </summary>
        public string DataSource
        {
            get
            {
                return ManagementObject["DataSource"] as string;
            }
            set
            {
                ManagementObject["DataSource"] = value;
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
        /// <para>Property representing DriverDescription.</para>
        /// </summary>
        public string DriverDescription
        {
            get
            {
                return ManagementObject["DriverDescription"] as string;
            }
            set
            {
                ManagementObject["DriverDescription"] = value;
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
        /// <para>Property representing Registration.</para>
        /// </summary>
        public string Registration
        {
            get
            {
                return ManagementObject["Registration"] as string;
            }
            set
            {
                ManagementObject["Registration"] = value;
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
                return (uint?)(ManagementObject["SoftwareElementState"] as ushort?);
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
                return (uint?)(ManagementObject["TargetOperatingSystem"] as ushort?);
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
        public Win32_ODBCDataSourceSpecification(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #region Methods

        /// <summary>
        /// <para>Retrieves a list of objects of type Win32_ODBCDataSourceSpecification based on the query and connection parameters. <para>See WMI documentation at: <see href="https://docs.microsoft.com/en-us/previous-versions/windows/desktop/wsi/win32-odbcdatasourcespecification" /></para></para>
        /// </summary>
        /// <param name="computerName">Optional. Name of the computer to connect to.</param>
        /// <param name="filter">Optional. WMI Query filter. For example, "Name LIKE '%' AND Cost >= <value> and Cost <= <value> AND DateCreated >= <value> and DateCreated <= <value>"  </param>
        /// <param name="connectTimeout">Optional. WMI connect timeout in seconds. Defaults to 20. </param>
        public static IList<Win32_ODBCDataSourceSpecification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_ODBCDataSourceSpecification> list = new List<Win32_ODBCDataSourceSpecification>();
            ManagementScope scope = new ManagementScope($"\\\\{computerName}\\{CreatedWmiNamespace}");
            scope.Connect();
            string query = $"select * from {CreatedClassName}";
            if (!string.IsNullOrEmpty(filter))
            {
                query += $" where {filter}";
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Win32_ODBCDataSourceSpecification(obj));
            }
            return list;
        }


        /// <summary>
        /// <para>Used to perform the check configured in this object. This method should not be implemented in a provider, it is left here for historic reasons.</para>
        /// </summary>
        /// <example>
        /// <code language="C#">
        /// try{                                            
        ///         Console.WriteLine("Invoking Win32_ODBCDataSourceSpecification.Invoke method.");
        /// uint? returnValue = win32_ODBCDataSourceSpecification.Invoke();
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
