/*
 * Wraps Thread_V1_TypeGroup1 objects from root\WMI. The wrapper has nine uint? properties and one
 * byte? property, WaitMode. The uint? properties are Flags, ProcessId, StackBase, StackLimit,
 * StartAddr, TThreadId, UserStackBase, UserStackLimit and Win32StartAddr. GetInstances connects,
 * builds a WQL select with an optional where clause, and wraps each result. Every accessor goes
 * straight through the wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class Thread_V1_TypeGroup1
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
		public uint? StackBase
		{
            get
            { 
                // The stack and start-address properties are read as 32-bit uint?; a value boxed
                // as ulong is not narrowed and reads as null.
                return ManagementObject["StackBase"] as uint?;
            }

			set
            { 
                ManagementObject["StackBase"] = value;
            }
		}
		public uint? StackLimit
		{
            get
            { 
                // StackLimit is read independently of StackBase; no ordering between the two is
                // checked here.
                return ManagementObject["StackLimit"] as uint?;
            }

			set
            { 
                ManagementObject["StackLimit"] = value;
            }
		}
		public uint? StartAddr
		{
            get
            { 
                return ManagementObject["StartAddr"] as uint?;
            }

			set
            { 
                ManagementObject["StartAddr"] = value;
            }
		}
		public uint? TThreadId
		{
            get
            { 
                return ManagementObject["TThreadId"] as uint?;
            }

			set
            { 
                ManagementObject["TThreadId"] = value;
            }
		}
		public uint? UserStackBase
		{
            get
            { 
                return ManagementObject["UserStackBase"] as uint?;
            }

			set
            { 
                ManagementObject["UserStackBase"] = value;
            }
		}
		public uint? UserStackLimit
		{
            get
            { 
                return ManagementObject["UserStackLimit"] as uint?;
            }

			set
            { 
                ManagementObject["UserStackLimit"] = value;
            }
		}
		public byte? WaitMode
		{
            get
            { 
                // WaitMode is the only byte? property here, so it needs a boxed byte and not a
                // wider integer.
                return ManagementObject["WaitMode"] as byte?;
            }

			set
            { 
                ManagementObject["WaitMode"] = value;
            }
		}
		public uint? Win32StartAddr
		{
            get
            { 
                return ManagementObject["Win32StartAddr"] as uint?;
            }

			set
            { 
                ManagementObject["Win32StartAddr"] = value;
            }
		}		
            

        
        public Thread_V1_TypeGroup1(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Thread_V1_TypeGroup1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
			List<Thread_V1_TypeGroup1> results = new List<Thread_V1_TypeGroup1>();

			System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + "\\Root\\WMI");
			// Connect uses the scope \\computerName\Root\WMI and throws if the host cannot be
			// reached.
			scope.Connect();

			string queryStr = "select * from Thread_V1_TypeGroup1";
			// Example: filter "ProcessId = 4" gives "select * from Thread_V1_TypeGroup1 where
			// ProcessId = 4".
			if (!string.IsNullOrEmpty(filter))
				queryStr += " where " + filter;

			System.Management.ObjectQuery query = new ObjectQuery(queryStr);
			System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// Timeout in minutes: connectTimeout 5 yields a five-minute limit on the search.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			var e = searcher.Get();
			foreach (var obj in e)
			{
				// An item that is not a ManagementObject yields a wrapper holding null.
				results.Add(new Thread_V1_TypeGroup1(obj as ManagementObject));
			}

			return results;
		}
    }
}
