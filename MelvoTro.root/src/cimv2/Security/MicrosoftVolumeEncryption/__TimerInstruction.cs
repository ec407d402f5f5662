/*
 * Wraps one WMI __TimerInstruction instance from the MicrosoftVolumeEncryption namespace, exposing
 * SkipIfPassed and TimerId over the wrapped ManagementObject's indexer. GetInstances connects,
 * runs a select with an optional raw where clause, and wraps every result; setters change only the
 * in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
    public class __TimerInstruction
    {
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// `as bool?` returns null for an unset property and for any boxed value that is not bool.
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
        public __TimerInstruction(System.Management.ManagementObject obj) : base()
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
        /// Collection of __TimerInstruction instances
        /// </returns>
        public static IList<__TimerInstruction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__TimerInstruction> collection = new System.Collections.Generic.List<__TimerInstruction>();
            
            // "." targets the local machine; Connect throws here, before any query, if the
            // namespace is unreachable.
            ManagementScope managementScope = new ManagementScope(string.Concat("\\\\", computerName, "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption"));
            managementScope.Connect();
            string queryServices = "select * from __TimerInstruction";
            
            // Add filter conditions if specified
            if(!string.IsNullOrEmpty(filter))
                queryServices += " where " + filter;
            
            // The filter is appended verbatim: "TimerId='B'" gives "select * from
            // __TimerInstruction where TimerId='B'".
            ObjectQuery query = new ObjectQuery(queryServices);
            using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, query))
            {
            // Minutes: the default 20 gives a 20-minute searcher timeout.
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // The using statement scopes only the foreach below, so the results collection is
            // disposed as soon as the loop ends.
            using (ManagementObjectCollection results = objectSearcher.Get())
            foreach (ManagementObject managementObject in results)
            {
                collection.Add(new __TimerInstruction(managementObject));
            }
            }
            // An empty list comes back when nothing matches.
            return collection;
        }
    }
}
