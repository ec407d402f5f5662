/*
 * Wraps one KernelPerfStateChange instance from the Root\WMI namespace, reading and writing its
 * properties by name through the held ManagementObject. GetInstances connects to a machine,
 * selects every instance of that class, optionally narrowed by a WQL condition, and wraps each
 * result in its own object. Setters change only the in-memory object, as no Put call is made here.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class KernelPerfStateChange
    {
        /// <summary>
        /// Gets or sets the management object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<System.Boolean> Active
        {
            get 
                {
                return ManagementObject["Active"] as System.Nullable<System.Boolean>;}
            set 
            { ManagementObject["Active"] = value; }
        }

        public System.String InstanceName
        {
            get 
                {
                return ManagementObject["InstanceName"] as string;}
            set 
            { ManagementObject["InstanceName"] = value; }
        }

        public System.Nullable<System.UInt32> Latency
        {
            get 
                {
                // Yields null unless the stored value is boxed as exactly UInt32. The as operator
                // on a nullable type does no numeric conversion, so a boxed Int32 also gives null.
                return ManagementObject["Latency"] as System.Nullable<System.UInt32>;}
            set 
            { ManagementObject["Latency"] = value; }
        }

        public System.Nullable<System.UInt32> Processor
        {
            get 
                {
                return ManagementObject["Processor"] as System.Nullable<System.UInt32>;}
            set 
            { ManagementObject["Processor"] = value; }
        }

        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR
        {
            get 
                {
                // Converting the raw value is left to ToNullableByteArray in the cimv2 namespace,
                // while the setter stores the given array unchanged.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);}
            set 
            { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }

        public System.Nullable<System.UInt32> Speed
        {
            get 
                {
                return ManagementObject["Speed"] as System.Nullable<System.UInt32>;}
            set 
            { ManagementObject["Speed"] = value; }
        }

        public System.Nullable<System.UInt32> State
        {
            get 
                {
                return ManagementObject["State"] as System.Nullable<System.UInt32>;}
            set 
            { ManagementObject["State"] = value; }
        }

        public System.Nullable<System.UInt32> Status
        {
            get 
                {
                return ManagementObject["Status"] as System.Nullable<System.UInt32>;}
            set 
            { ManagementObject["Status"] = value; }
        }

        public System.Nullable<System.UInt64> TIME_CREATED
        {
            get 
                {
                return ManagementObject["TIME_CREATED"] as System.Nullable<System.UInt64>;}
            set 
            { ManagementObject["TIME_CREATED"] = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KernelPerfStateChange" /> class.
        /// </summary>
        /// <param name="obj">The object.</param>
        public KernelPerfStateChange(System.Management.ManagementObject obj)
        {
            // No null check is made, so a null argument fails only later, at the first property
            // read or write.
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets this instance.
        /// </summary>
        /// <param name="filter">Applies a provided filter to the query.</param>
        /// <returns>IList&lt;KernelPerfStateChange&gt;.</returns>
        public static IList<KernelPerfStateChange> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<KernelPerfStateChange>();
            // The default "." gives \\.\Root\WMI on the local machine; "srv1" would give
            // \\srv1\Root\WMI.
            var managementScope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // The connection is made before the query exists and is not covered by connectTimeout,
            // which only sets the searcher's timeout.
            managementScope.Connect();

            string query = "select * from KernelPerfStateChange";

            // A null or empty filter keeps the plain select. Any other text is appended verbatim,
            // so "Active = TRUE" yields "select * from KernelPerfStateChange where Active = TRUE".
            if (!String.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            
            var objectQuery = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // TimeSpan takes hours, minutes and seconds, so connectTimeout counts minutes: the
                // default 20 allows 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    // The using blocks release the searcher and the result collection after this
                    // loop; the list keeps a reference to each instance.
                    foreach (System.Management.ManagementObject instance in results)
                    {
                        list.Add(new KernelPerfStateChange(instance));
                    }
                }
            }

            // With no matching instances the list is empty, not null.
            return list;
        }
    }
}
