namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.ComponentModel;
    using System.Collections.Generic;
    
    /// <summary>
    /// Instance object of 
    /// <para>Documentation URL: </para>
    /// <para>Version: 5.11.2605.1901</para>
    /// </summary>
    public class Win32_OptionalFeature
    {
        /// <summary>
        /// Key of 
        /// <para>Description: A logical part of a product that describes functionality that you can install or uninstall independently.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394203.aspx</para>
        /// </summary>
        #region Properties
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// <para>Description: Short description of an object&apos;s (a one-line string).</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394203.aspx</para>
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
        /// <para>Description: Textual description of the object.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394203.aspx</para>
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
        /// <para>Description: Date that object was installed. This property has no value unless the date is known that the object was installed.</para>
        /// <para>Data type: datetime</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394203.aspx</para>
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
        /// <para>Description: Specifies whether this optional feature is installed for the current user. 
        /// <para>Enumeration Switch Code:</para><para>1 = Installed</para><para>2 = Absent</para><para>3 = Unknown</para></para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394203.aspx</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> InstallState
        {
            get
            {
                return ManagementObject["InstallState"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["InstallState"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Label by which the object is known. When subclassed, the Name property is defined explicitly to be a Key property.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394203.aspx</para>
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
        /// <para>Description: Current status of the object. Status can be one of the following values: OK, Error, Degraded, Unknown, Pred Fail, Starting, Stopping, and Service.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394203.aspx</para>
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
        #endregion
        
        /// <summary>
        /// Construct a Win32_OptionalFeature object instance.
        /// </summary>
        /// <param name="obj">ManagementObject to construct Win32_OptionalFeature object.</param>
        public Win32_OptionalFeature(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// <para> Get a  instance collection of the Win32_OptionalFeature</para>
        /// </summary>
        /// <param name="computerName">Target computer to be connected.</param>
        /// <param name="filter">Filter which can be used to retrieve specified instances.</param>
        /// <param name="connectTimeout">Query timeout in minutes.</param>
        /// <returns></returns>
        
        #region Methods
        public static IList<Win32_OptionalFeature> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<Win32_OptionalFeature> listObject = new List<Win32_OptionalFeature>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string queryString = "select * from Win32_OptionalFeature";
            if (string.IsNullOrEmpty(filter) == false)
            {
                queryString = (queryString + (" where " + filter));
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                listObject.Add(new Win32_OptionalFeature(managementObject));
            }
            return listObject;
        }
        #endregion
    }
}
