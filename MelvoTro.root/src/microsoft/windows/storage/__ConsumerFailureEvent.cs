using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Indicates an internal failure in an event process
    /// </summary>
    public class __ConsumerFailureEvent
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Error code reflecting the cause of the failure
        /// </summary>
        public System.Nullable<uint> ErrorCode
        {
            get
            {
                return this.ManagementObject["ErrorCode"] as System.Nullable<uint>; 
            }
            set
            {
                this.ManagementObject["ErrorCode"] = value;
            }
        }

        /// <summary>
        /// Human-readable string representing the error that caused the failure
        /// </summary>
        public string ErrorDescription
        {
            get
            {
                return this.ManagementObject["ErrorDescription"] as string; 
            }
            set
            {
                this.ManagementObject["ErrorDescription"] = value;
            }
        }

        /// <summary>
        /// Pass-through of the object in which the failure occurred
        /// </summary>
        public object ErrorObject
        {
            get
            {
                return this.ManagementObject["ErrorObject"]; 
            }
            set
            {
                this.ManagementObject["ErrorObject"] = value;
            }
        }

        /// <summary>
        /// Pass-through of an event that would not be delivered due to an internal failure. This object may be NULL if the event is not known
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
        /// Event consumer that should have received the event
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
        /// Time the failure occurred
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

        public __ConsumerFailureEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        public static IList<__ConsumerFailureEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__ConsumerFailureEvent>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __ConsumerFailureEvent";
                if (!string.IsNullOrEmpty(filter))
                {
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                var searcher = new ManagementObjectSearcher(scope, options);
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                foreach (System.Management.ManagementObject obj in searcher.Get())
                    retCollection.Add(new __ConsumerFailureEvent(obj));

                return retCollection;
        }

        #endregion
    }
}
