using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>__ACE</para>
    /// <para>The SECURITY_INFORMATION structure represents an ACE.</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsSubscribe: False </para>
    /// </summary>
    public class __ACE
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>AccessMask</para>
        /// <para>Value of the Win32_ACE structure element AccessMask.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> AccessMask
        {
            get { return ManagementObject["AccessMask"] as System.Nullable<uint>; }
            set { ManagementObject["AccessMask"] = value; }
        }
        
        /// <summary>
        /// <para>AceFlags</para>
        /// <para>Value of the Win32_ACE structure element AceFlags.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> AceFlags
        {
            get { return ManagementObject["AceFlags"] as System.Nullable<uint>; }
            set { ManagementObject["AceFlags"] = value; }
        }
        
        /// <summary>
        /// <para>AceType</para>
        /// <para>Value of the Win32_ACE structure element AceType.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> AceType
        {
            get { return ManagementObject["AceType"] as System.Nullable<uint>; }
            set { ManagementObject["AceType"] = value; }
        }
        
        /// <summary>
        /// <para>GuidInheritedObjectType</para>
        /// <para>Value of the Win32_ACE structure element GuidInheritedObjectType.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string GuidInheritedObjectType
        {
            get { return ManagementObject["GuidInheritedObjectType"] as string; }
            set { ManagementObject["GuidInheritedObjectType"] = value; }
        }
        
        /// <summary>
        /// <para>GuidObjectType</para>
        /// <para>Value of the Win32_ACE structure element GuidObjectType.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string GuidObjectType
        {
            get { return ManagementObject["GuidObjectType"] as string; }
            set { ManagementObject["GuidObjectType"] = value; }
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
        
        /// <summary>
        /// <para>Trustee</para>
        /// <para>Instance of a CIM_ManagedElement that represents the name or identity to which the Win32_ACE instance applies.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public object Trustee
        {
            get { return ManagementObject["Trustee"]; }
            set { ManagementObject["Trustee"] = value; }
        }
        public __ACE(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public static System.Collections.Generic.IList<__ACE> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__ACE> listOfInstances = new System.Collections.Generic.List<__ACE>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from __ACE" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new __ACE(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
