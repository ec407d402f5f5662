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
    public class Win32_DfsNode
    {
        /// <summary>
        /// Key of 
        /// <para>Description: A DFS server.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394121.aspx</para>
        /// </summary>
        #region Properties
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// <para>Description: Short description of an object&apos;s (a one-line string).</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394121.aspx</para>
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
        /// <para>Description: Description of the DfsNode (a one-line string).</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394121.aspx</para>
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
        /// <para>Description: Date that object was installed. This property does not require a value to indicate that the object is installed.</para>
        /// <para>Data type: datetime</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394121.aspx</para>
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
        /// <para>Description: Label by which the object is known. When subclassed, the property can be overridden to be a Key property.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394121.aspx</para>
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
        /// <para>Description: Indicates whether the node is the root of a logical structure.</para>
        /// <para>Data type: boolean</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394121.aspx</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<bool> Root
        {
            get
            {
                return ManagementObject["Root"] as System.Nullable<bool>;
            }
            set
            {
                ManagementObject["Root"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: State of the node.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394121.aspx</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> State
        {
            get
            {
                return ManagementObject["State"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["State"] = value;
            }
        }
        
        /// <summary>
        /// <para>Description: Current status of the object. Status can be one of the following values: OK, Error, Degraded, Unknown, Pred Fail, Starting, Stopping, and Service.</para>
        /// <para>Data type: string</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394121.aspx</para>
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
        /// <para>Description: Amount of time in seconds that the node is cached locally before communicating with a DFS server again.</para>
        /// <para>Data type: uint32</para>
        /// <para>Is Key: false</para>
        /// <para>Documentation URL: http://msdn2.microsoft.com/en-us/library/aa394121.aspx</para>
        /// </summary>
        /// <value></value>
        public System.Nullable<uint> Timeout
        {
            get
            {
                return ManagementObject["Timeout"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["Timeout"] = value;
            }
        }
        #endregion
        
        /// <summary>
        /// Construct a Win32_DfsNode object instance.
        /// </summary>
        /// <param name="obj">ManagementObject to construct Win32_DfsNode object.</param>
        public Win32_DfsNode(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// <para> Get a  instance collection of the Win32_DfsNode</para>
        /// </summary>
        /// <param name="computerName">Target computer to be connected.</param>
        /// <param name="filter">Filter which can be used to retrieve specified instances.</param>
        /// <param name="connectTimeout">Query timeout in minutes.</param>
        /// <returns></returns>
        
        #region Methods
        public static IList<Win32_DfsNode> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<Win32_DfsNode> listObject = new List<Win32_DfsNode>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();
            string queryString = "select * from Win32_DfsNode";
            if (string.IsNullOrEmpty(filter) == false)
            {
                queryString = (queryString + (" where " + filter));
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                listObject.Add(new Win32_DfsNode(managementObject));
            }
            return listObject;
        }

        /// <summary>
        /// <para>Create a new "DFS Root" or "DFS link" for the new Distributed File System (DFS) root share.</para>
        /// </summary>
        /// <param name="Description">
        /// <para>Description of the DFS root share. Length shall not exceed MAX_PATH.</para>
        /// <para>CIM data type : string</para>
        /// </param>
        /// <param name="DfsEntryPath">
        /// <para>The distributed file system (DFS) path to the DFS node being created.</para>
        /// <para>CIM data type : string</para>
        /// </param>
        /// <param name="ServerName">
        /// <para>Name of the DFS link to be created.</para>
        /// <para>CIM data type : string</para>
        /// </param>
        /// <param name="ShareName">
        /// <para>Name of the DFS root share to be passed.</para>
        /// <para>CIM data type : string</para>
        /// </param>
        /// <param name="ReturnValue">
        /// <para>Method execution success.</para>
        /// </param>
        public static System.Nullable<uint> Create(string Description, string DfsEntryPath, string ServerName, string ShareName, string computerName = ".")
        {
            System.Management.ManagementClass mgmtCls = new System.Management.ManagementClass(("\\\\" 
                            + (computerName + "\\root\\cimv2:Win32_DfsNode")));
            System.Management.ManagementBaseObject inParams = null;
            inParams = mgmtCls.GetMethodParameters("Create");
            inParams["Description"] = Description;
            inParams["DfsEntryPath"] = DfsEntryPath;
            inParams["ServerName"] = ServerName;
            inParams["ShareName"] = ShareName;
            System.Management.ManagementBaseObject outParams = mgmtCls.InvokeMethod("Create", inParams, null);
            return outParams.Properties["ReturnValue"].Value as System.Nullable<uint>;
        }
        #endregion
    }
}
