/*
 * Wraps one MSNdis_StatusLinkSpeedChange instance from Root\WMI, exposing its properties through
 * the held ManagementObject. GetInstances connects to the given machine, selects the class with an
 * optional WQL condition and wraps each result; setters touch only the in-memory object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_StatusLinkSpeedChange
    {
        /// <summary>
        /// Gets or sets the management object.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public System.Nullable<System.Boolean> Active
        {
            get 
                {
                // A null or non-bool stored value gives null rather than an exception.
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

        public System.Object NdisStatusLinkSpeedChange
        {
            get 
                {
                // The value is returned untyped with no conversion, so the caller must cast it;
                // the setter likewise stores any object without checks.
                return ManagementObject["NdisStatusLinkSpeedChange"];}
            set 
            { ManagementObject["NdisStatusLinkSpeedChange"] = value; }
        }

        public System.Nullable<System.Byte>[] SECURITY_DESCRIPTOR
        {
            get 
                {
                // ToNullableByteArray in the cimv2 namespace performs the conversion; the setter
                // does not convert back.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);}
            set 
            { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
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
        /// Initializes a new instance of the <see cref="MSNdis_StatusLinkSpeedChange" /> class.
        /// </summary>
        /// <param name="obj">The object.</param>
        public MSNdis_StatusLinkSpeedChange(System.Management.ManagementObject obj)
        {
            // No validation is done: every accessor uses the object as-is.
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets this instance.
        /// </summary>
        /// <param name="filter">Applies a provided filter to the query.</param>
        /// <returns>IList&lt;MSNdis_StatusLinkSpeedChange&gt;.</returns>
        public static IList<MSNdis_StatusLinkSpeedChange> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<MSNdis_StatusLinkSpeedChange>();
            var managementScope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect is called before querying, outside the reach of connectTimeout.
            managementScope.Connect();

            string query = "select * from MSNdis_StatusLinkSpeedChange";

            // With filter "Active = TRUE" the query becomes "select * from
            // MSNdis_StatusLinkSpeedChange where Active = TRUE"; a null or empty filter leaves it
            // unfiltered.
            if (!String.IsNullOrEmpty(filter))
            {
                query += " where " + filter;
            }
            
            var objectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // Here connectTimeout is in minutes, the middle TimeSpan field: 20 gives a 20-minute
            // limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject instance in searcher.Get())
            {
                list.Add(new MSNdis_StatusLinkSpeedChange(instance));
            }

            // No matches give an empty list.
            return list;
        }
    }
}
