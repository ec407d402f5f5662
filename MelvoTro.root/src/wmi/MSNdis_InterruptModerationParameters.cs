/*
 * Wraps MSNdis_InterruptModerationParameters objects from Root\WMI. Unlike most of its neighbours
 * it has no Active or InstanceName properties. Its accessors read and write the wrapped
 * ManagementObject, and GetInstances fills the list of wrappers.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class MSNdis_InterruptModerationParameters
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? Flags 
        {
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
        }
        public object Header 
        {
            // Header is passed through with no cast, so it stays whatever object WMI returned for
            // it.
            get { return ManagementObject["Header"]; }
            set { ManagementObject["Header"] = value; }
        }
        public uint? InterruptModeration 
        {
            get { return ManagementObject["InterruptModeration"] as uint?; }
            set { ManagementObject["InterruptModeration"] = value; }
        }
        public MSNdis_InterruptModerationParameters(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns an empty list when the query finds no instances on the target computer.
        /// </summary>
        public static IList<MSNdis_InterruptModerationParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retList = new List<MSNdis_InterruptModerationParameters>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            var queryText = $@"select * from MSNdis_InterruptModerationParameters";
            if(!string.IsNullOrEmpty(filter))
            {
                queryText += $@" where {filter}";
            }
            var q = new ObjectQuery(queryText);

            var searcher = new ManagementObjectSearcher(scope, q);
            // The value is read as minutes, so 20 means twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(var obj in searcher.Get())
            {
                // The cast to ManagementObject matches the constructor's parameter type.
                retList.Add(new MSNdis_InterruptModerationParameters((ManagementObject)obj));
            }
            return retList;
        }
    }
}
