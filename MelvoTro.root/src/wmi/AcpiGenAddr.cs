using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// <para>AcpiGenAddr</para>
    /// <para>The AcpiGenAddr WMI class represents the Generic Address Structure as defined by Advanced Configuration and Power Interface specification. Please refer to that for how this data structure comes about and the usage of each value.</para>
    /// <para>SupportsCreate: False </para>
    /// <para>SupportsDelete: False </para>
    /// <para>SupportsSubscribe: False </para>
    /// </summary>
    public class AcpiGenAddr
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Address</para>
        /// <para>Value of the Generic Address Structure field BASE ADDRESS.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<ulong> Address
        {
            get { return ManagementObject["Address"] as System.Nullable<ulong>; }
            set { ManagementObject["Address"] = value; }
        }
        
        /// <summary>
        /// <para>AddressSpaceID</para>
        /// <para>Value of the Generic Address Structure field SPACE_ID.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> AddressSpaceID
        {
            get { return ManagementObject["AddressSpaceID"] as System.Nullable<uint>; }
            set { ManagementObject["AddressSpaceID"] = value; }
        }
        
        /// <summary>
        /// <para>BitOffset</para>
        /// <para>Value of the Generic Address Structure field BIT OFFSET.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> BitOffset
        {
            get { return ManagementObject["BitOffset"] as System.Nullable<uint>; }
            set { ManagementObject["BitOffset"] = value; }
        }
        
        /// <summary>
        /// <para>BitWidth</para>
        /// <para>Value of the Generic Address Structure field BIT WIDTH.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> BitWidth
        {
            get { return ManagementObject["BitWidth"] as System.Nullable<uint>; }
            set { ManagementObject["BitWidth"] = value; }
        }
        
        /// <summary>
        /// <para>Reserved</para>
        /// <para>Value of the Generic Address Structure field RESERVED.</para>
        /// <para>SupportsWrite: False </para>
        /// </summary>
        public System.Nullable<uint> Reserved
        {
            get { return ManagementObject["Reserved"] as System.Nullable<uint>; }
            set { ManagementObject["Reserved"] = value; }
        }
        public AcpiGenAddr(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

    public static System.Collections.Generic.IList<AcpiGenAddr> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<AcpiGenAddr> listOfInstances = new System.Collections.Generic.List<AcpiGenAddr>();
            var connection = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var query = new System.Management.ObjectQuery(@"select * from AcpiGenAddr" + (string.IsNullOrEmpty(filter)?string.Empty:" where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(connection, query){Options = {Timeout = new System.TimeSpan(0, connectTimeout, 0)}})
            {
                foreach (System.Management.ManagementObject queryObj in searcher.Get())
                {
                    listOfInstances.Add(new AcpiGenAddr(queryObj));
                }
            }
            return listOfInstances;
        }
    }
}
