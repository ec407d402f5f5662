/*
 * Wraps Thread_V1_TypeGroup2 objects from root\WMI, exposing Flags, ProcessId and TThreadId as
 * uint? pass-through properties. GetInstances connects to a machine, runs an optionally filtered
 * select, and wraps each match.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class Thread_V1_TypeGroup2
    {
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public uint? Flags
		{
            get
            { 
                return ManagementObject["Flags"] as uint?;
            }

			set
            { 
                ManagementObject["Flags"] = value;
            }
		}
		public uint? ProcessId
		{
            get
            { 
                return ManagementObject["ProcessId"] as uint?;
            }

			set
            { 
                ManagementObject["ProcessId"] = value;
            }
		}
		public uint? TThreadId
		{
            get
            { 
                // Null unless the underlying value is boxed as uint.
                return ManagementObject["TThreadId"] as uint?;
            }

			set
            { 
                ManagementObject["TThreadId"] = value;
            }
		}	
            

        
        public Thread_V1_TypeGroup2(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Thread_V1_TypeGroup2> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<Thread_V1_TypeGroup2> results = new List<Thread_V1_TypeGroup2>();

			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			// The scope must be connected before the searcher uses it, and connection failures
			// propagate.
			scope.Connect();

			string queryStr = "select * from Thread_V1_TypeGroup2";
			// Null and "" both mean that every instance of the class is returned.
			if (!string.IsNullOrEmpty(filter))
				queryStr += " where " + filter;

			System.Management.ObjectQuery query = new ObjectQuery(queryStr);
			System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// connectTimeout counts minutes and applies to the search.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			var e = searcher.Get();
			foreach (var obj in e)
			{
				results.Add(new Thread_V1_TypeGroup2(obj as ManagementObject));
			}

			return results;
		}
    }
}
