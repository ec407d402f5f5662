/*
 * Wraps a WMI __EventDroppedEvent object from the Storage namespace. The undelivered event, its
 * intended consumer, a security descriptor and a creation time are exposed as typed properties
 * that read and write the wrapped ManagementObject directly. GetInstances connects to a computer,
 * runs a WQL select for the class and wraps each result with the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Takes input from an event provider but fails to deliver it to the consumer
    /// </summary>
    public class __EventDroppedEvent
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Instance that could not be delivered
        /// </summary>
        public object Event
        {
            get
            {
                // Returned untyped, as whatever object WMI holds, with no conversion applied.
                return this.ManagementObject["Event"]; 
            }
            set
            {
                this.ManagementObject["Event"] = value;
            }
        }

        /// <summary>
        /// Event consumer for which the event could not be delivered
        /// </summary>
        public string IntendedConsumer
        {
            get
            {
                return this.ManagementObject["IntendedConsumer"] as string; 
            }
            set
            {
                this.ManagementObject["IntendedConsumer"] = value;
            }
        }

        /// <summary>
        /// Security Descriptor of the intended event consumer
        /// </summary>
        public System.Nullable<byte>[] SECURITY_DESCRIPTOR
        {
            get
            {
                // Turning the raw value into a nullable byte array is delegated to the shared
                // helper in the cimv2 namespace. The setter stores the array as given.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SECURITY_DESCRIPTOR"]); 
            }
            set
            {
                this.ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        /// <summary>
        /// The time the event was enqueued
        /// </summary>
        public System.Nullable<ulong> TIME_CREATED
        {
            get
            {
                // Yields null when the property is unset or is not stored as an unsigned 64-bit
                // value.
                return this.ManagementObject["TIME_CREATED"] as System.Nullable<ulong>; 
            }
            set
            {
                this.ManagementObject["TIME_CREATED"] = value;
            }
        }

        public __EventDroppedEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        /// <summary>
        /// The steps run in order: connect, build the query, set the timeout, enumerate. Exceptions
        /// from Connect or Get reach the caller. A query with no matches gives an empty list, not
        /// null.
        /// </summary>
        public static IList<__EventDroppedEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__EventDroppedEvent>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __EventDroppedEvent";
                if (!string.IsNullOrEmpty(filter))
                {
                    // The filter is appended verbatim after " where ". For example,
                    // IntendedConsumer IS NOT NULL becomes part of the WQL text unchanged.
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                var searcher = new ManagementObjectSearcher(scope, options);
                // The value fills the minutes slot, so the default 20 becomes a 20-minute timeout
                // on the query.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                foreach (System.Management.ManagementObject obj in searcher.Get())
                    retCollection.Add(new __EventDroppedEvent(obj));

                return retCollection;
        }

        #endregion
    }
}
