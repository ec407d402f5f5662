/*
 * Queries Root\WMI on a given machine for EventTrace objects and returns each as a thin wrapper
 * whose only member is the underlying ManagementObject.
 */
using System;
using System.Management;
using System.Collections.Generic;
using MelvoTro;
namespace MelvoTro.root.wmi
{
    public class EventTrace
    {
        public System.Management.ManagementObject ManagementObject {get; set;}

        // constructor
        public EventTrace(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // get instances
        public static IList<EventTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) 
        {
            var list = new List<EventTrace>();
            ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws if the machine or namespace cannot be reached.
            scope.Connect();

            string wql = @"select * from EventTrace";
            // An empty or null filter leaves the query unrestricted, so every EventTrace instance
            // is returned.
            if (!string.IsNullOrEmpty(filter))
            {
                wql += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(wql);
            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            // The timeout value is read as minutes.
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            ManagementObjectCollection collection = searcher.Get();

            // Objects are wrapped in the order the collection yields them.
            foreach (ManagementObject item in collection)
            {
                list.Add(new EventTrace(item));
            }
            return list;
        }

    }

}
