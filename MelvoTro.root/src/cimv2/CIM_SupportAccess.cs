namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;

    // Summary:
    //     The CIM_SupportAccess class defines an entry point for obtaining support. This class contains data populated from a SupportAccess file as defined by DSP0151. The values for this class will be localized according to data in the SupportAccess file. The support access entry point may be listed at the product, system, or system element level.
    public class CIM_SupportAccess
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.string
        /// <summary>A CIM String returning the key for the communication mode being employed.</summary>
        public string CommunicationInfo
        {
            get
            {
                return ManagementObject["CommunicationInfo"] as string;
            }
            set
            {
                ManagementObject["CommunicationInfo"] = value;
            }
        }

        // property.declaration from property.uint
        /// <summary>This property returns the mode of communication.

        /// Valid values are:

        /// 0 - Unknown

        /// 1 - Other

        /// 2 - E-Mail

        /// 3 - Web Form

        /// 4 - Telephone

        /// 5 - Video Conferencing

        /// 6 - Internet Relay Chat (IRC)

        /// 7 - Newsgroup

        /// 8 - Web Site URL

        /// 9 - File Transfer Protocol (FTP) Site URL

        /// 10 - Direct Network Link

        /// 11 - Fax number

        /// 12 - International Standards Organization (ISO) 9001 preferred support method

        /// </summary>
        public System.Nullable<uint> CommunicationMode
        {
            get
            {
                return ManagementObject["CommunicationMode"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CommunicationMode"] = value;
            }
        }

        // property.declaration from property.string
        /// <summary>A CIM string that contains a user–friendly description of this entity.</summary>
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

        // property.declaration from property.string
        /// <summary>A CIM String that returns the locale identifier for the locale being used with this entity. This identifier may composed of <JAVASCRIPT_CODE_REMOVED> and country code such as <COUNTRY_CODE_REMOVED>. Valid examples include: <COUNTRY_CODE_REMOVED>, <COUNTRY_CODE_REMOVED>, and <COUNTRY_CODE_REMOVED> for English/United States, English/Australia/New Zealand, and Chinese/PRC respectively.</summary>
        public string Locale
        {
            get
            {
                return ManagementObject["Locale"] as string;
            }
            set
            {
                ManagementObject["Locale"] = value;
            }
        }

        // property.declaration from property.string
        /// <summary>A CIM string that uniquely identifies a set of support access data for a particular product or system. This value must be set to the file name of the SMAL file containing the support access data.</summary>
        public string SupportAccessId
        {
            get
            {
                return ManagementObject["SupportAccessId"] as string;
            }
            set
            {
                ManagementObject["SupportAccessId"] = value;
            }
        }

        // Constructor.declaration
        public CIM_SupportAccess(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<CIM_SupportAccess> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<CIM_SupportAccess>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from CIM_SupportAccess";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObject = new ObjectQuery(queryString);

            using (var searcher = new ManagementObjectSearcher(managementScope, queryObject))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in results)
                    {
                        instances.Add(new CIM_SupportAccess(obj));
                    }
                }
            }

            return instances;
        }
    }
}
