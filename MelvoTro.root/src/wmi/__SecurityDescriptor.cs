using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>__SecurityDescriptor</para>
    /// <para>The SECURITY_INFORMATION structure represents an ACE.</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsSubscribe: False </para>
    /// </summary>
    public class __SecurityDescriptor
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>ControlFlags</para>
        /// <para>Value of the Win32_SecurityDescriptor structure element ControlFlags.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> ControlFlags
        {
            get { return ManagementObject["ControlFlags"] as System.Nullable<uint>; }
            set { ManagementObject["ControlFlags"] = value; }
        }
        
        /// <summary>
        /// <para>DACL</para>
        /// <para>Array of Win32_ACE instances that form the DACL to use in setting this file's security.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public object[] DACL
        {
            get { return ManagementObject["DACL"] as object[]; }
            set { ManagementObject["DACL"] = value; }
        }
        
        /// <summary>
        /// <para>Group</para>
        /// <para>Instance of a CIM_ManagedElement that represents the primary group identification for the file whose security is being set or examined.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public object Group
        {
            get { return ManagementObject["Group"]; }
            set { ManagementObject["Group"] = value; }
        }
        
        /// <summary>
        /// <para>Owner</para>
        /// <para>Instance of a CIM_ManagedElement that represents the user or system identity for the file whose security is being set or examined.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public object Owner
        {
            get { return ManagementObject["Owner"]; }
            set { ManagementObject["Owner"] = value; }
        }
        
        /// <summary>
        /// <para>SACL</para>
        /// <para>Array of Win32_ACE instances that form the SACL to use in setting this file's security.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public object[] SACL
        {
            get { return ManagementObject["SACL"] as object[]; }
            set { ManagementObject["SACL"] = value; }
        }
        
        /// <summary>
        /// <para>TIME_CREATED</para>
        /// <para>Timestamp of when this instance was created.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<ulong> TIME_CREATED
        {
            get { return ManagementObject["TIME_CREATED"] as System.Nullable<ulong>; }
            set { ManagementObject["TIME_CREATED"] = value; }
        }
        public __SecurityDescriptor(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public static System.Collections.Generic.IList<__SecurityDescriptor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__SecurityDescriptor> listOfInstances = new System.Collections.Generic.List<__SecurityDescriptor>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from __SecurityDescriptor" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new __SecurityDescriptor(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
