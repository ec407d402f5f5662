/*
 * Wraps one WMI __IntervalTimerInstruction instance from the MicrosoftVolumeEncryption namespace,
 * exposing IntervalBetweenEvents, SkipIfPassed and TimerId over the wrapped ManagementObject's
 * indexer. GetInstances connects, runs a select with an optional raw where clause, and wraps every
 * result; setters change only the in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
    public class __IntervalTimerInstruction
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Returned as the raw number WMI holds, with no conversion to a TimeSpan; only a boxed
        /// uint gives a value.
        /// </summary>
        public uint? IntervalBetweenEvents
        {
            get { return this.ManagementObject["IntervalBetweenEvents"] as uint?; }
            set { this.ManagementObject["IntervalBetweenEvents"] = value; }
        }
        
        /// <summary>
        /// `as bool?` returns null both for an unset property and for a non-bool boxed value.
        /// </summary>
        public bool? SkipIfPassed
        {
            get { return this.ManagementObject["SkipIfPassed"] as bool?; }
            set { this.ManagementObject["SkipIfPassed"] = value; }
        }
        
        public string TimerId
        {
            get { return this.ManagementObject["TimerId"] as string; }
            set { this.ManagementObject["TimerId"] = value; }
        }
        
        /// <summary>
        /// Keeps the reference without checks, so a null obj fails only on the first property
        /// access.
        /// </summary>
        public __IntervalTimerInstruction(System.Management.ManagementObject obj) : base()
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
        /// Collection of __IntervalTimerInstruction instances
        /// </returns>
        public static IList<__IntervalTimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__IntervalTimerInstruction> collection = new System.Collections.Generic.List<__IntervalTimerInstruction>();
            
            // The default "." targets the local machine; Connect fails here, before the query, if
            // the namespace cannot be reached.
            ManagementScope managementScope = new ManagementScope(string.Concat("\\\\", computerName, "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption"));
            managementScope.Connect();
            string queryServices = "select * from __IntervalTimerInstruction";
            
            // Add filter conditions if specified
            if(!string.IsNullOrEmpty(filter))
                queryServices += " where " + filter;
            
            // The filter is appended verbatim: "TimerId='A'" gives "select * from
            // __IntervalTimerInstruction where TimerId='A'".
            ObjectQuery query = new ObjectQuery(queryServices);
            ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, query);
            
            // Minutes, not seconds: the default 20 allows 20 minutes.
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in objectSearcher.Get())
            {
                collection.Add(new __IntervalTimerInstruction(managementObject));
            }
            // An empty list comes back when nothing matches.
            return collection;
        }
    }
}
