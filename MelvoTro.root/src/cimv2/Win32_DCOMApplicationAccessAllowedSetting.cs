using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Win32_DCOMApplicationAccessAllowedSetting
    /// </summary>
    public class Win32_DCOMApplicationAccessAllowedSetting
    {
        /// <summary>
        /// The <see cref="System.Management.ManagementObject"/> represented as this class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// <para>Security principal with this right.</para>
        /// </summary>
        public string Element
        { 
            get
            {
                return ManagementObject["Element"] as string;
            }
            set
            {
                ManagementObject["Element"] = value;
            }
        }

        /// <summary>
        /// <para>Entry in the Discretionary ACL in a DCOM configuration. This is either the LaunchPermission or AccessPermission binary array data on a Win32_DCOMApplicationSetting instance.</para>
        /// </summary>
        public string Setting
        { 
            get
            {
                return ManagementObject["Setting"] as string;
            }
            set
            {
                ManagementObject["Setting"] = value;
            }
        }

        public Win32_DCOMApplicationAccessAllowedSetting(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Retrieve a collection of Win32_DCOMApplicationAccessAllowedSetting.
        /// </summary>
        public static IList<Win32_DCOMApplicationAccessAllowedSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Win32_DCOMApplicationAccessAllowedSetting> retCollection = new List<Win32_DCOMApplicationAccessAllowedSetting>();
            var ms = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            ms.Connect();
            string queryString = "select * from Win32_DCOMApplicationAccessAllowedSetting";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ms, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject p in searcher.Get())
            {
                retCollection.Add(new Win32_DCOMApplicationAccessAllowedSetting(p));
            }
            return retCollection;
        }
    }
}
