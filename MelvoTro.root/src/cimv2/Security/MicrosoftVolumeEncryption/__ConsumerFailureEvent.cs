/*
 * Wraps one WMI __ConsumerFailureEvent instance from the MicrosoftVolumeEncryption namespace and
 * exposes its properties as typed C# properties over the wrapped ManagementObject's indexer. The
 * scalar properties are cast with `as`, the two object-valued ones are passed through uncast, and
 * the security descriptor goes through CIM_VolatileStorage.ToNullableByteArray. GetInstances
 * connects, queries with an optional raw where clause, and wraps every result; setters change only
 * the in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
    public class __ConsumerFailureEvent
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Only a boxed uint yields a value; an unset property or any other boxed type yields null.
        /// </summary>
        public uint? ErrorCode
        {
            get { return this.ManagementObject["ErrorCode"] as uint?; }
            set { this.ManagementObject["ErrorCode"] = value; }
        }
        
        public string ErrorDescription
        {
            get { return this.ManagementObject["ErrorDescription"] as string; }
            set { this.ManagementObject["ErrorDescription"] = value; }
        }
        
        /// <summary>
        /// Returned uncast, so the caller receives whatever object the indexer holds, or null when
        /// the property is unset.
        /// </summary>
        public object ErrorObject
        {
            get { return this.ManagementObject["ErrorObject"]; }
            set { this.ManagementObject["ErrorObject"] = value; }
        }
        
        public object Event
        {
            get { return this.ManagementObject["Event"]; }
            set { this.ManagementObject["Event"] = value; }
        }
        
        public string IntendedConsumer
        {
            get { return this.ManagementObject["IntendedConsumer"] as string; }
            set { this.ManagementObject["IntendedConsumer"] = value; }
        }
        
        /// <summary>
        /// The raw value goes through CIM_VolatileStorage.ToNullableByteArray to become a byte?[];
        /// the setter stores the byte?[] exactly as given.
        /// </summary>
        public byte?[] SECURITY_DESCRIPTOR
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SECURITY_DESCRIPTOR"]); }
            set { this.ManagementObject["SECURITY_DESCRIPTOR"] = value; }
        }
        
        /// <summary>
        /// Only a boxed ulong gives a value; any other boxed type reads as null.
        /// </summary>
        public ulong? TIME_CREATED
        {
            get { return this.ManagementObject["TIME_CREATED"] as ulong?; }
            set { this.ManagementObject["TIME_CREATED"] = value; }
        }
        
        /// <summary>
        /// Stores the reference without checks; a null obj fails only on the first property access.
        /// </summary>
        public __ConsumerFailureEvent(System.Management.ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return a collection of instances of the underlying ManagementObject using the given filter.
        /// </summary>
        /// <param name="filter">
        /// WMI filter criteria for the instances, for example: "Name='Notepad.exe'".
        /// Leave null or empty to return all instances.
        /// </param>
        /// <returns>
        /// Collection of __ConsumerFailureEvent instances
        /// </returns>
        public static IList<__ConsumerFailureEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Returned even when empty, so no matches means an empty list rather than null.
            System.Collections.Generic.List<__ConsumerFailureEvent> collection = new System.Collections.Generic.List<__ConsumerFailureEvent>();
            
            // "." builds \\.\Root\cimv2\Security\MicrosoftVolumeEncryption, the local machine;
            // Connect throws here for an unreachable machine or namespace.
            ManagementScope managementScope = new ManagementScope(string.Concat("\\\\", computerName, "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption"));
            managementScope.Connect();
            string queryServices = "select * from __ConsumerFailureEvent";
            
            // Add filter conditions if specified
            if(!string.IsNullOrEmpty(filter))
                queryServices += " where " + filter;
            
            // The filter is appended as raw WQL: "ErrorCode=5" gives "select * from
            // __ConsumerFailureEvent where ErrorCode=5".
            ObjectQuery query = new ObjectQuery(queryServices);
            ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, query);
            
            // The argument counts minutes: the default 20 becomes a 20-minute searcher timeout.
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Get runs the query, and each result is wrapped in enumeration order.
            foreach (ManagementObject managementObject in objectSearcher.Get())
            {
                collection.Add(new __ConsumerFailureEvent(managementObject));
            }
            return collection;
        }
    }
}
