using System.Collections.Generic;
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    
    
    // Namespace path for this instance is: root\cimv2
    public class CIM_SettingCheck
    {
        
        // Private property to hold the WMI namespace in which the class resides.
        private const string CreatedWmiNamespace = "root\\cimv2";
        
        // Private property to hold the name of WMI class which created this class.
        private const string CreatedClassName = "CIM_SettingCheck";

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
        /// <para>Property representing CheckType.</para>
        /// </summary>
        public uint? CheckType
        {
            get
            {
                return ManagementObject["CheckType"] as uint?;
            }
            set
            {
                ManagementObject["CheckType"] = value;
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
        /// <para>Property representing EntryName.</para>
        /// </summary>
        public string EntryName
        {
            get
            {
                return ManagementObject["EntryName"] as string;
            }
            set
            {
                ManagementObject["EntryName"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing EntryValue.</para>
        /// </summary>
        public string EntryValue
        {
            get
            {
                return ManagementObject["EntryValue"] as string;
            }
            set
            {
                ManagementObject["EntryValue"] = value;
            }
        }

        /// <summary>
        /// <para>Property representing FileName.</para>
        /// </summary>
        public string FileName
        {
            get
            {
                return ManagementObject["FileName"] as string;
            }
            set
            {
                ManagementObject["FileName"] = value;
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
        /// <para>Property representing SectionKey.</para>
        /// </summary>
        public string SectionKey
        {
            get
            {
                return ManagementObject["SectionKey"] as string;
            }
            set
            {
                ManagementObject["SectionKey"] = value;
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
        public CIM_SettingCheck(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #region Methods

        /// <summary>
        /// <para>Retrieves a list of objects of type CIM_SettingCheck based on the query and connection parameters. <para>See WMI documentation at: <see href="https://docs.microsoft.com/en-us/previous-versions/windows/desktop/CIMWin32Prov/cim-settingcheck" /></para></para>
        /// </summary>
        /// <param name="computerName">Optional. Name of the computer to connect to.</param>
        /// <param name="filter">Optional. WMI Query filter. For example, "Name LIKE '%' AND Cost >= <value> and Cost <= <value> AND DateCreated >= <value> and DateCreated <= <value>"  </param>
        /// <param name="connectTimeout">Optional. WMI connect timeout in seconds. Defaults to 20. </param>
        public static IList<CIM_SettingCheck> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_SettingCheck> list = new List<CIM_SettingCheck>();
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
                list.Add(new CIM_SettingCheck(obj));
            }
            return list;
        }


        /// <summary>
        /// <para>Performs the verification or check specified by this instance</para>
        /// </summary>
        /// <remarks>
        /// Failure to fix a check does not necessarily mean the software is broken. Some checks are simple configuration
        /// checks which are only a suggested state. 
        /// </remarks>
        /// <example>
        /// <code language="C#">
        /// try{                                            
        ///         Console.WriteLine("Invoking CIM_SettingCheck.Invoke method.");
        /// uint? returnValue = cim_SettingCheck.Invoke();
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
