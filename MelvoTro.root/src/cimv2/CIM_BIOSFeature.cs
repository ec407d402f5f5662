namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.ComponentModel;
    using System.Collections.Generic;
    
    /// <summary>
    /// Instance object of CIM_Feature
    /// <para>Documentation URL: </para>
    /// <para>Version: 5.11.2605.1901</para>
    /// </summary>
    public class CIM_BIOSFeature
    {
        /// <summary>
        /// Key of CIM_Feature
        /// <para>Description: A hardware or software object is a configurable item of the business system that provides specific functionality exposed on an external interface.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/standards/cim</para>
        /// </summary>
        #region Properties
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// <para>Description: Short description of an object (a one-line string).</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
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
        /// <para>Description: Array of the strings describing the AdditionalAvailableBIOSCharacteristic values.</para>
        /// <para>Data type: string[]</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
        public string[] CharacteristicDescriptions
        {
            get
            {
                return ManagementObject["CharacteristicDescriptions"] as string[];
            }
            set
            {
                ManagementObject["CharacteristicDescriptions"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Supported optional BIOS functions.</para>
        /// <para>Data type: uint16[]</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint>[] Characteristics
        {
            get
            {
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Characteristics"]);
            }
            set
            {
                ManagementObject["Characteristics"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Textual description of the object.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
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
        /// <para>Description: Vendor's product identification code or number. Software packages, such as operating systems, databases, and applications, make use of this property. This property is opaque, that is, no semantics should be inferred from it. However, any semantic associated with the property should be interpreted based on the setting of the Vendor property. IdentifyingNumber, when formatted as printable text, should be limited to alphabetic and uppercase characters, integers, colons, parentheses, backslashes, underscores, dashes and hyphens.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
        public string IdentifyingNumber
        {
            get
            {
                return ManagementObject["IdentifyingNumber"] as string;
            }
            set
            {
                ManagementObject["IdentifyingNumber"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Date that object was installed. This property does not need a value to indicate that the object is installed.</para>
        /// <para>Data type: datetime</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<System.DateTime> InstallDate
        {
            get
            {
                if ((ManagementObject["InstallDate"] != null))
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set
            {
                ManagementObject["InstallDate"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Label by which the object is known.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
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
        /// <para>Description: Commercial description of the product of which this object is a component.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
        public string ProductName
        {
            get
            {
                return ManagementObject["ProductName"] as string;
            }
            set
            {
                ManagementObject["ProductName"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Current status of an object. Execution States include: OK, Error, Degraded, Unknown, Pred Fail,Starting, Stopping, and Service. Various operational and non-operational statuses can be defined. Operational statuses are: OK, Degraded, and Pred Fail.Non-operational statuses can be: Error, Starting, Stopping and Service. The latter, Service, could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither OK nor in one of the other states.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
        public string Status
        {
            get
            {
                return ManagementObject["Status"] as string;
            }
            set
            {
                ManagementObject["Status"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Name of the vendor of the software package. 
        /// <para>Modified Description:</para><para>Name of the vendor of the feature.</para></para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
        public string Vendor
        {
            get
            {
                return ManagementObject["Vendor"] as string;
            }
            set
            {
                ManagementObject["Vendor"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Product version expressed in the form x.y.z, where x is the major version number, y is a minor version number, and z is a revision level. When using this property, convert the x, y, and z values to characters and separate the values with a period. For example, version 2.0.555 becomes 0245562E302E353535. If a platform supports multiple versions of an operating system and the operating systems have a kernel mode version, the Version can identify the kernel version. See Examples for a scheme that allows versions to be compared using a string comparison.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://www.dmtf.org/about/policies/disclosures.php</para>
        /// </summary>
        /// <value></value>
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
        #endregion
        
        /// <summary>
        /// Construct a CIM_BIOSFeature object instance.
        /// </summary>
        /// <param name="obj">ManagementObject to construct CIM_BIOSFeature object.</param>
        public CIM_BIOSFeature(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// <para>Get a CIM_Feature instance collection of the CIM_BIOSFeature</para>
        /// </summary>
        /// <param name="computerName">Target computer to be connected.</param>
        /// <param name="filter">Filter which can be used to retrieve specified instances.</param>
        /// <param name="connectTimeout">Query timeout in minutes.</param>
        /// <returns></returns>
        
        #region Methods
        public static IList<CIM_BIOSFeature> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<CIM_BIOSFeature> listObject = new List<CIM_BIOSFeature>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string queryString = "select * from CIM_BIOSFeature";
            if (string.IsNullOrEmpty(filter) == false)
            {
                queryString = (queryString + (" where " + filter));
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                listObject.Add(new CIM_BIOSFeature(managementObject));
            }
            return listObject;
        }
        #endregion
    }
}
