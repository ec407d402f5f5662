using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>__NTLMUser9X</para>
    /// <para>This structure is used by the Netlogon system to return an information structure.</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsSubscribe: False </para>
    /// </summary>
    public class __NTLMUser9X
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Authority</para>
        /// <para>Authority property</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string Authority
        {
            get { return ManagementObject["Authority"] as string; }
            set { ManagementObject["Authority"] = value; }
        }
        
        /// <summary>
        /// <para>Flags</para>
        /// <para>Flags property.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<int> Flags
        {
            get { return ManagementObject["Flags"] as System.Nullable<int>; }
            set { ManagementObject["Flags"] = value; }
        }
        
        /// <summary>
        /// <para>Mask</para>
        /// <para>Mask property.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<int> Mask
        {
            get { return ManagementObject["Mask"] as System.Nullable<int>; }
            set { ManagementObject["Mask"] = value; }
        }
        
        /// <summary>
        /// <para>Name</para>
        /// <para>Name property</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        /// <summary>
        /// <para>Type</para>
        /// <para>Type attribute</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<int> Type
        {
            get { return ManagementObject["Type"] as System.Nullable<int>; }
            set { ManagementObject["Type"] = value; }
        }
        public __NTLMUser9X(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public static System.Collections.Generic.IList<__NTLMUser9X> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__NTLMUser9X> listOfInstances = new System.Collections.Generic.List<__NTLMUser9X>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from __NTLMUser9X" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new __NTLMUser9X(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
