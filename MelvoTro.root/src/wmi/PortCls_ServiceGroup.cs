/*
 * Wraps one PortCls_ServiceGroup instance from Root\WMI with typed, nullable accessors over the
 * held ManagementObject. GetInstances connects to a machine, queries the class with an optional
 * WQL condition and wraps every returned object, releasing the searcher and result collection when
 * the loop ends.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class PortCls_ServiceGroup
    {
        /// <summary>
        /// Gets or sets the management object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR
        {
            get 
                {
                // The raw value is converted by ToNullableByteArray; the setter does not convert
                // back.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);}
            set 
            { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }

        public System.Nullable<System.UInt64> TIME_CREATED
        {
            get 
                {
                // Reads as null unless the value is boxed as UInt64.
                return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;}
            set 
            { ManagementObject["TIME_CREATED"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PortCls_ServiceGroup" /> class.
        /// </summary>
        /// <param name="obj">The object.</param>
        public PortCls_ServiceGroup(System.Management.ManagementObject obj)
        {
            // Stored without a null check, so a null fails at the first property access.
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets this instance.
        /// </summary>
        /// <param name="filter">Applies a provided filter to the query.</param>
        /// <returns>IList&lt;PortCls_ServiceGroup&gt;.</returns>
        public static IList<PortCls_ServiceGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<PortCls_ServiceGroup>();
            // computerName fills \\<name>\Root\WMI; "." means the local machine.
            var managementScope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect happens up front, outside the connectTimeout limit.
            managementScope.Connect();

            string query = "select * from PortCls_ServiceGroup";

            // A null or empty filter selects every instance; other text goes after " where "
            // verbatim.
            if (!String.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            
            var objectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // The minutes field of the TimeSpan takes connectTimeout, so 20 means 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject instance in results)
                    {
                        list.Add(new PortCls_ServiceGroup(instance));
                    }
                }
            }

            return list;
        }
    }
}
