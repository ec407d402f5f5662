namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    /// <summary>
    /// WMI Class Representation: Win32_NamedJobObjectSecLimitSetting
    /// </summary>
    public class Win32_NamedJobObjectSecLimitSetting
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> represented
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Caption Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Caption.
        /// </remarks>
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
        /// Description Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Description.
        /// </remarks>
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
        /// PrivilegesToDelete Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: List of privileges to remove, or delete.
        /// </remarks>
        public object PrivilegesToDelete
        {
            get
            {
                return ManagementObject["PrivilegesToDelete"];
            }

            set
            {
                ManagementObject["PrivilegesToDelete"] = value;
            }
        }

        /// <summary>
        /// RestrictedSIDs Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: List of restricting SIDs that will be assigned to the job and are used during access checking. 
        /// </remarks>
        public object RestrictedSIDs
        {
            get
            {
                return ManagementObject["RestrictedSIDs"];
            }

            set
            {
                ManagementObject["RestrictedSIDs"] = value;
            }
        }

        /// <summary>
        /// SecurityLimitFlags Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Flags characterizing the functions that are to be included in the setting.
        /// </remarks>
        public uint? SecurityLimitFlags
        {
            get
            {
                return ManagementObject["SecurityLimitFlags"] as uint?;
            }

            set
            {
                ManagementObject["SecurityLimitFlags"] = value;
            }
        }

        /// <summary>
        /// SettingID Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: Job setting instance identifier.
        /// </remarks>
        public string SettingID
        {
            get
            {
                return ManagementObject["SettingID"] as string;
            }

            set
            {
                ManagementObject["SettingID"] = value;
            }
        }

        /// <summary>
        /// SIDsToDisable Wmi Property Representation
        /// </summary>
        /// <remarks>
        /// Wmi Property Description: List of SIDs to disable.
        /// </remarks>
        public object SIDsToDisable
        {
            get
            {
                return ManagementObject["SIDsToDisable"];
            }

            set
            {
                ManagementObject["SIDsToDisable"] = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Win32_NamedJobObjectSecLimitSetting"/> class.
        /// </summary>
        /// <param name="obj">
        /// The <see cref="ManagementObject"/> instance to represent
        /// </param>
        public Win32_NamedJobObjectSecLimitSetting(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Get a list of <see cref="Win32_NamedJobObjectSecLimitSetting"/>
        /// </summary>
        /// <param name="computerName">
        /// specify the machine name to query, default value is (local)
        /// </param>
        /// <param name="filter">
        /// specify the filter to use in the query, be sure to follow the wql syntax, however, you should not include the WHERE keyword
        /// </param>
        /// <param name="connectTimeout">
        /// specify the connection timeout in seconds to use for the query, default value is 00:00:20 seconds
        /// </param>
        /// <returns>
        /// An instance of <see cref="IList<Win32_NamedJobObjectSecLimitSetting>"/> class
        /// </returns>
        public static IList<Win32_NamedJobObjectSecLimitSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var resultCollection = new List<Win32_NamedJobObjectSecLimitSetting>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var queryString = @"select * from Win32_NamedJobObjectSecLimitSetting";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, 0, connectTimeout);

            foreach (ManagementObject mo in searcher.Get())
            {
                resultCollection.Add(new Win32_NamedJobObjectSecLimitSetting(mo));
            }

            return resultCollection;
        }
    }
}
