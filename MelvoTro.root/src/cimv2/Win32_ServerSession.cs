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
    public class Win32_ServerSession
    {
        /// <summary>
        /// Key of 
        /// <para>Description: An active session established on a server.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
        /// </summary>
        #region Properties
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// <para>Description: Time, in seconds, that an active session has been open. This member only shows the active session time.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> ActiveTime
        {
            get
            {
                return ManagementObject["ActiveTime"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ActiveTime"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Short description of an object (a one-line string).</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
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
        /// <para>Description: Client operating system.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
        /// </summary>
        /// <value></value>
        public string ClientType
        {
            get
            {
                return ManagementObject["ClientType"] as string;
            }
            set
            {
                ManagementObject["ClientType"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Computer name of the client.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
        /// </summary>
        /// <value></value>
        public string ComputerName
        {
            get
            {
                return ManagementObject["ComputerName"] as string;
            }
            set
            {
                ManagementObject["ComputerName"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Textual description of the object.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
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
        /// <para>Description: Time, in seconds, that a session has been idle. This member shows the idle time.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> IdleTime
        {
            get
            {
                return ManagementObject["IdleTime"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["IdleTime"] = value;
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
        /// <para>Description: User name by which the client is known to the server.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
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
        /// <para>Description: Count of resources opened under a session.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> ResourcesOpened
        {
            get
            {
                return ManagementObject["ResourcesOpened"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["ResourcesOpened"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Number of sessions for a particular client on the server. (Each client has a session, and clients can have a null session as well.)</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> SessionType
        {
            get
            {
                return ManagementObject["SessionType"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SessionType"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Current status of a session.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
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
        /// <para>Description: Network protocol used by the client.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
        /// </summary>
        /// <value></value>
        public string TransportName
        {
            get
            {
                return ManagementObject["TransportName"] as string;
            }
            set
            {
                ManagementObject["TransportName"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: User name by which the client is known. This member is the same as Name.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-US/library/WINDOWS/DESKTOP/aa393069</para>
        /// </summary>
        /// <value></value>
        public string UserName
        {
            get
            {
                return ManagementObject["UserName"] as string;
            }
            set
            {
                ManagementObject["UserName"] = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Construct a Win32_ServerSession object instance.
        /// </summary>
        /// <param name="obj">ManagementObject to construct Win32_ServerSession object.</param>
        public Win32_ServerSession(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// <para> Get a  instance collection of the Win32_ServerSession</para>
        /// </summary>
        /// <param name="computerName">Target computer to be connected.</param>
        /// <param name="filter">Filter which can be used to retrieve specified instances.</param>
        /// <param name="connectTimeout">Query timeout in minutes.</param>
        /// <returns></returns>
        
        #region Methods
        public static IList<Win32_ServerSession> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<Win32_ServerSession> listObject = new List<Win32_ServerSession>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string queryString = "select * from Win32_ServerSession";
            if (string.IsNullOrEmpty(filter) == false)
            {
                queryString = (queryString + (" where " + filter));
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                listObject.Add(new Win32_ServerSession(managementObject));
            }
            return listObject;
        }
        #endregion
    }
}
