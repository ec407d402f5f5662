using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Indicates that no more events can be queued on the provider's queue
    /// </summary>
    public class __EventQueueOverflowEvent
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Current number of queued events
        /// </summary>
        public System.Nullable<uint> CurrentQueueSize
        {
            get
            {
                return this.ManagementObject["CurrentQueueSize"] as System.Nullable<uint>; 
            }
            set
            {
                this.ManagementObject["CurrentQueueSize"] = value;
            }
        }

        /// <summary>
        /// Event that should be delivered. This may be used to determine which event objects are being lost
        /// </summary>
        public object Event
        {
            get
            {
                return this.ManagementObject["Event"]; 
            }
            set
            {
                this.ManagementObject["Event"] = value;
            }
        }

        /// <summary>
        /// Event consumer for which we are running out of queue resources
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
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SECURITY_DESCRIPTOR"]); 
            }
            set
            {
                this.ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        /// <summary>
        /// Time the queue overflow happened
        /// </summary>
        public System.Nullable<ulong> TIME_CREATED
        {
            get
            {
                return this.ManagementObject["TIME_CREATED"] as System.Nullable<ulong>; 
            }
            set
            {
                this.ManagementObject["TIME_CREATED"] = value;
            }
        }

        public __EventQueueOverflowEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        public static IList<__EventQueueOverflowEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__EventQueueOverflowEvent>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __EventQueueOverflowEvent";
                if (!string.IsNullOrEmpty(filter))
                {
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                var searcher = new ManagementObjectSearcher(scope, options);
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                foreach (System.Management.ManagementObject obj in searcher.Get())
                    retCollection.Add(new __EventQueueOverflowEvent(obj));

                return retCollection;
        }

        #endregion
    }
}
