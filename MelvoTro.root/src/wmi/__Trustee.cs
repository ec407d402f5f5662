using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>__Trustee</para>
    /// <para>The SECURITY_INFORMATION structure represents an ACE.</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsSubscribe: False </para>
    /// </summary>
    public class __Trustee
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Domain</para>
        /// <para>Value of the Win32_Trustee structure element Domain.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string Domain
        {
            get { return ManagementObject["Domain"] as string; }
            set { ManagementObject["Domain"] = value; }
        }
        
        /// <summary>
        /// <para>Name</para>
        /// <para>Value of the Win32_Trustee structure element Name.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }
        
        /// <summary>
        /// <para>SID</para>
        /// <para>Value of the Win32_Trustee structure element SID.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<byte>[] SID
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SID"]); }
            set { ManagementObject["SID"] = value; }
        }
        
        /// <summary>
        /// <para>SidLength</para>
        /// <para>Value of the Win32_Trustee structure element SidLength.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> SidLength
        {
            get { return ManagementObject["SidLength"] as System.Nullable<uint>; }
            set { ManagementObject["SidLength"] = value; }
        }
        
        /// <summary>
        /// <para>SIDString</para>
        /// <para>Value of the Win32_Trustee structure element SIDString.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public string SIDString
        {
            get { return ManagementObject["SIDString"] as string; }
            set { ManagementObject["SIDString"] = value; }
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
        public __Trustee(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public static System.Collections.Generic.IList<__Trustee> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<__Trustee> listOfInstances = new System.Collections.Generic.List<__Trustee>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from __Trustee" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new __Trustee(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
