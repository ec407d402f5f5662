namespace MelvoTro.root.cimv2 {
    using System;
    using System.Collections;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    /// This is the parent (indirectly) of all timer event objects in CIMOM.Properties of __TimerEvent cannot
    /// be directly enumerated or queried by applications. Each timer event object dictates the notification mechanism by
    /// which the timer expiration notification is delivered and the corresponding binding object accepts the delivery
    /// mechanism. The __TimerEvent class is abstract and cannot be created by any party.To recieve a timer event
    /// notification, a consumer-supplied binding object is required. 
    /// <br />
    /// <br />The method by which each subclass delivers timer expiration notifications is implementation-specific.
    /// </summary>
    /// <remarks>This class is system managed and cannot be enumerated or queried directly.</remarks>
    public class __TimerEvent {
        
        public ManagementObject ManagementObject {
            get;
            set;
        }
        
        /// <summary>
        /// <br />The number of firings of this timer event as assessed by this consumer is stored in the NumFirings
        /// parameter.In the usual implementation of a consumer, a pre-existing (or simultaneously-created) consumer object
        /// is instructed to start timing and as a result of timer expirations one or more timer events are firedThe consumer
        /// object accepts these notifications, based on the bindings created to the events, and services each
        /// notification.NumFirings represents the total number of such timer events as have been fired up to the
        /// recipt.This property can be used to detect the number of timer notifications that were missed at a binding by
        /// comparing the current value of NumFirings to successive values.
        /// </summary>
        public System.Nullable<uint> NumFirings {
            get {
                return (ManagementObject["NumFirings"] as System.Nullable<uint>);
            }
            set {
                ManagementObject["NumFirings"] = value;
            }
        }
        
        /// <summary>
        /// <br />An instance of __TimerEvent represents a timer expiration.For a timer to be considered a 'good citizen'
        /// security on the timer event object is imposed by properly defining the reader's, writer's and owner's rights to
        /// the object.Provider should support a Win32 security descriptor format as specified in the
        /// Win32SDK.Application objects (server or consumer) will use the suitable method to establish security on the
        /// timer object. 
        /// </summary>
        public System.Nullable<byte>[] SECURITY_DESCRIPTOR {
            get {
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        
        /// <summary>
        /// <br />Is the timestamp (in milliseconds) of when the last firing was seen as kept by this server.The number is
        /// measured from January 1, 1970.Management agents should have this object within a good window of accuracy and
        /// hence they can ask to be notified at a future date of any given absolute time.
        /// </summary>
        public System.Nullable<ulong> TIME_CREATED {
            get {
                return (ManagementObject["TIME_CREATED"] as System.Nullable<ulong>);
            }
            set {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        
        /// <summary>
        /// <br />
        /// Unique identifier for the timer.This is equivalent to the Name assigned to a Extrinsic event in WMI.
        /// </summary>
        public string TimerId {
            get {
                return (ManagementObject["TimerId"] as string);
            }
            set {
                ManagementObject["TimerId"] = value;
            }
        }
        
        public __TimerEvent(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Enumerates the instances.
        /// </summary>
        /// <param name="computerName">Name of the computer.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="connectTimeout">The connect timeout.</param>
        /// <returns>IList&lt;__TimerEvent&gt;.</returns>
        public static IList<__TimerEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<__TimerEvent> results = new List<__TimerEvent>();
            ManagementScope scope = new ManagementScope(("\\\\" 
                            + (computerName + "\\root\\cimv2")));
            scope.Connect();
            string query = "select * from __TimerEvent";
            if ((string.IsNullOrEmpty(filter) == false)) {
                query = (query + (" where " + filter));
            }
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection collection = searcher.Get()) {
                    foreach (ManagementObject currentObject in collection) {
                        results.Add(new __TimerEvent(currentObject));
                    }
                }
            }
            return results;
        }
    }
}
