/*
 * Wraps WMI Win32_ProcessStartup instances, exposing startup settings such as flags, environment,
 * window placement and title as properties that read and write the wrapped ManagementObject. Most
 * numeric getters use as-casts to uint?, while ErrorMode and ShowWindow cast to ushort? and widen
 * the result to uint?. GetInstances connects to root\cimv2 on the given machine, queries the class
 * with an optional filter and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_ProcessStartup
    {
        public ManagementObject ManagementObject { get; set; }
		public uint? CreateFlags
		{
			get
			{
				return ManagementObject["CreateFlags"] as uint?;
			}
			set
			{
				ManagementObject["CreateFlags"] = value;
			}
		}
		public string[] EnvironmentVariables
		{
			get
			{
				// EnvironmentVariables is cast to string[] as a whole; a null or differently typed
				// value reads as null.
				return ManagementObject["EnvironmentVariables"] as string[];
			}
			set
			{
				ManagementObject["EnvironmentVariables"] = value;
			}
		}
		public uint? ErrorMode
		{
			get
			{
				// The value is cast as ushort? and then widened implicitly to uint?; a stored 3
				// reads back as 3u, and any value not boxed as ushort reads as null.
				return ManagementObject["ErrorMode"] as ushort?;
			}
			set
			{
				ManagementObject["ErrorMode"] = value;
			}
		}
		public uint? FillAttribute
		{
			get
			{
				return ManagementObject["FillAttribute"] as uint?;
			}
			set
			{
				ManagementObject["FillAttribute"] = value;
			}
		}
		public uint? PriorityClass
		{
			get
			{
				return ManagementObject["PriorityClass"] as uint?;
			}
			set
			{
				ManagementObject["PriorityClass"] = value;
			}
		}
		public uint? ShowWindow
		{
			get
			{
				return ManagementObject["ShowWindow"] as ushort?;
			}
			set
			{
				ManagementObject["ShowWindow"] = value;
			}
		}
		public string Title
		{
			get
			{
				return ManagementObject["Title"] as string;
			}
			set
			{
				ManagementObject["Title"] = value;
			}
		}
		public string WinstationDesktop
		{
			get
			{
				return ManagementObject["WinstationDesktop"] as string;
			}
			set
			{
				ManagementObject["WinstationDesktop"] = value;
			}
		}
		public uint? X
		{
			get
			{
				// X, Y and the size and character-count fields are independent nullable uints;
				// nothing here checks them against each other.
				return ManagementObject["X"] as uint?;
			}
			set
			{
				ManagementObject["X"] = value;
			}
		}
		public uint? XCountChars
		{
			get
			{
				return ManagementObject["XCountChars"] as uint?;
			}
			set
			{
				ManagementObject["XCountChars"] = value;
			}
		}
		public uint? XSize
		{
			get
			{
				return ManagementObject["XSize"] as uint?;
			}
			set
			{
				ManagementObject["XSize"] = value;
			}
		}
		public uint? Y
		{
			get
			{
				return ManagementObject["Y"] as uint?;
			}
			set
			{
				ManagementObject["Y"] = value;
			}
		}
		public uint? YCountChars
		{
			get
			{
				return ManagementObject["YCountChars"] as uint?;
			}
			set
			{
				ManagementObject["YCountChars"] = value;
			}
		}
		public uint? YSize
		{
			get
			{
				return ManagementObject["YSize"] as uint?;
			}
			set
			{
				ManagementObject["YSize"] = value;
			}
		}
		public Win32_ProcessStartup(ManagementObject obj) => ManagementObject = obj;
        public static IList<Win32_ProcessStartup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var Instances = new List<Win32_ProcessStartup>();
  
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            string wmiQuery = "select * from Win32_ProcessStartup";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }
  
            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // The query timeout is connectTimeout minutes; the default 20 yields a TimeSpan of
                // 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Get executes the query; the using blocks dispose the collection and then the
                // searcher once every result is wrapped.
                using (var objectCollection = searcher.Get())
                {
                    foreach (ManagementObject obj in objectCollection)
                    {
                        Instances.Add(new Win32_ProcessStartup(obj));
                    }
                }
            }
            
            return Instances;
        }
    }
}
