using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_SCI_ClientConfig
    {
        /// <summary>
        /// The actual ManagementObject that this class is manipulating
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        /// <summary>
        /// Indicates the client component that defined this item.
        /// </summary>
        public string ClientConfigName
        {
            get => ManagementObject["ClientConfigName"] as string;
            set => ManagementObject["ClientConfigName"] = value;
        }
        
        /// <summary>
        /// Indicates if this item defines a singleton configuration item or refers to a named configuration item.
        /// </summary>
        public uint? FileType
        {
            get => ManagementObject["FileType"] as uint?;
            set => ManagementObject["FileType"] = value;
        }
        
        /// <summary>
        /// Indicates if the changes made should be report
        /// </summary>
        public uint? Flags
        {
            get => ManagementObject["Flags"] as uint?;
            set => ManagementObject["Flags"] = value;
        }
        
        /// <summary>
        /// Name of the item to configure. In a singleton configuration item, this property must be set to null.
        /// </summary>
        public string ItemName
        {
            get => ManagementObject["ItemName"] as string;
            set => ManagementObject["ItemName"] = value;
        }
        
        /// <summary>
        /// Type of the item to configure. In a singleton configuration item, this property must be set to null.
        /// </summary>
        public string ItemType
        {
            get => ManagementObject["ItemType"] as string;
            set => ManagementObject["ItemType"] = value;
        }
        
        /// <summary>
        /// The platforms that can host this configuration item, which are valid arguments to EvalOS.
        /// </summary>
        public string[] Platforms
        {
            get => ManagementObject["Platforms"] as string[];
            set => ManagementObject["Platforms"] = value;
        }
        
        /// <summary>
        /// The value of the properties to be configured.
        /// String arrays in this property specify a string to be added to the corresponding string registry values specified in the RegMultiStringLists property. If a string already exists in the corresponding registry value, it will not be duplicated.
        /// </summary>
        public ManagementBaseObject[] PropLists
        {
            get => ManagementObject["PropLists"] as ManagementBaseObject[];
            set => ManagementObject["PropLists"] = value;
        }
        
        /// <summary>
        /// The value of the properties to be configured.
        /// String arrays in this property specify complete string values to be set. In the currently defined client components, these are values from SMS_SCI_Property, in which the values are delimited by commas
        /// </summary>
        public ManagementBaseObject[] Props
        {
            get => ManagementObject["Props"] as ManagementBaseObject[];
            set => ManagementObject["Props"] = value;
        }
        
        /// <summary>
        /// The value of the properties to be configured.
        /// String arrays in this property specify a string to be added to the corresponding string registry values specified in the RegMultiStringLists property. If a string already exists in the corresponding registry value, it will not be duplicated.
        /// The property is an array of objects to support different registry platforms ( 32-bit and 64-bit ), The value of " RegistryLocation, RegistryValueName " should be " HKLM/SubKey/SubKey, ValueName", 
        /// where the first object [0] indicates the 32-bit registry key and [1] indicates 64-bit registry key. If the value of an element is null,it means the key/value is not supported on this platform.
        /// </summary>
        public object[] RegMultiStringLists
        {
            get => ManagementObject["RegMultiStringLists"] as object[];
            set => ManagementObject["RegMultiStringLists"] = value;
        }
        
        /// <summary>
        /// The site in which the configuration item is hosted.
        /// </summary>
        public string SiteCode
        {
            get => ManagementObject["SiteCode"] as string;
            set => ManagementObject["SiteCode"] = value;
        }
    
        public SMS_SCI_ClientConfig(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Retrieves a list of SMS_SCI_ClientConfig objects on a specific computer and site.
        /// </summary>
        /// <param name="siteCode">The code of the site to connect to</param>
        /// <param name="computerName">The computer name to connect to</param>
        /// <param name="filter">The WQL filter to filter objects on (without the WHERE)</param>
        /// <param name="connectTimeout">The timeout on the connection</param>
        /// <returns></returns>
        public static IList<SMS_SCI_ClientConfig> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<SMS_SCI_ClientConfig>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();

            var queryString = "select * from SMS_SCI_ClientConfig";
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        retVal.Add(new SMS_SCI_ClientConfig(result));
                    }
                }
            }

            return retVal;
        }
    }
}
