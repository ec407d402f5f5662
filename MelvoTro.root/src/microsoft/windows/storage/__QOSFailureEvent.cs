using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.microsoft.windows.storage
{
    /// <summary>
    /// Indicates that an event provider failed to enforce its associated Quality of Service (QoS) requirements
    /// </summary>
    public class __QOSFailureEvent
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Error code that represents a reason for failure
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
        /// Pass-through of an event delivered to the provider that could not be processed due to provider failure. This object may be `null` if the event is not known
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
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(this.ManagementObject["SECURITY_DESCRIPTOR"]); 
            }
            set
            {
                this.ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        /// <summary>
        /// Time when the failure occurred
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

        public __QOSFailureEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        #region Static methods

        public static IList<__QOSFailureEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retCollection = new List<__QOSFailureEvent>();
             ManagementScope scope =  new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage"); 
                scope.Connect();

                string pathText = "select * from __QOSFailureEvent";
                if (!string.IsNullOrEmpty(filter))
                {
                    pathText = pathText + " where " + filter;
                }
                
                ObjectQuery options = new ObjectQuery(pathText);
                
                using (var searcher = new ManagementObjectSearcher(scope, options))
                {
                    searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                    using (var results = searcher.Get())
                    {
                        foreach (System.Management.ManagementObject obj in results)
                            retCollection.Add(new __QOSFailureEvent(obj));
                    }
                }

                return retCollection;
        }

        #endregion
    }
}
