using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.sms.site
{
    public class SMS_SCI_Component
    {
        /// <summary>
        /// The actual ManagementObject that this class is manipulating
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
    
        /// <summary>
        /// Component name of the component which defined this item.
        /// </summary>
        public string ComponentName
        {
            get => ManagementObject["ComponentName"] as string;
            set => ManagementObject["ComponentName"] = value;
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
        /// Indicates if the changes made should be recorded.(1/0)
        /// </summary>
        public uint? Flag
        {
            get => ManagementObject["Flag"] as uint?;
            set => ManagementObject["Flag"] = value;
        }
        
        /// <summary>
        /// Name of the item to configure.
        /// </summary>
        public string ItemName
        {
            get => ManagementObject["ItemName"] as string;
            set => ManagementObject["ItemName"] = value;
        }
        
        /// <summary>
        /// Class name of the item to configure in the parent component's SMS_SCI_* WMI namespace.
        /// </summary>
        public string ItemType
        {
            get => ManagementObject["ItemType"] as string;
            set => ManagementObject["ItemType"] = value;
        }
        
        /// <summary>
        /// [Key] The namespace of the configuration item.
        /// </summary>
        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }
        
        /// <summary>
        /// The value of the properties to be configured.
        /// </summary>
        public ManagementBaseObject[] PropLists
        {
            get => ManagementObject["PropLists"] as ManagementBaseObject[];
            set => ManagementObject["PropLists"] = value;
        }
        
        /// <summary>
        /// The value of the properties to be configured.
        /// </summary>
        public ManagementBaseObject[] Props
        {
            get => ManagementObject["Props"] as ManagementBaseObject[];
            set => ManagementObject["Props"] = value;
        }
        
        /// <summary>
        /// The site in which the configuration item is hosted.
        /// </summary>
        public string SiteCode
        {
            get => ManagementObject["SiteCode"] as string;
            set => ManagementObject["SiteCode"] = value;
        }
    
        public SMS_SCI_Component(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        ///     Retrieves a list of SMS_SCI_Component objects on a specific computer and site.
        /// </summary>
        /// <param name="siteCode">The code of the site to connect to</param>
        /// <param name="computerName">The computer name to connect to</param>
        /// <param name="filter">The WQL filter to filter objects on (without the WHERE)</param>
        /// <param name="connectTimeout">The timeout on the connection</param>
        /// <returns></returns>
        public static IList<SMS_SCI_Component> GetInstances(string siteCode = "", string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retVal = new List<SMS_SCI_Component>();
            if (string.IsNullOrEmpty(siteCode))
            {
                siteCode = SiteServerHelper.GetSiteCode(computerName);
            }

            var scope = new ManagementScope(@"\\" + computerName + @"\root\sms\site_" + siteCode);
            scope.Connect();

            var queryString = "select * from SMS_SCI_Component";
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
                        retVal.Add(new SMS_SCI_Component(result));
                    }
                }
            }

            return retVal;
        }
    }
}
