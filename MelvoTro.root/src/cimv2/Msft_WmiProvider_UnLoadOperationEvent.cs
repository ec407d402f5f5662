/*
 * Wraps one WMI object of class Msft_WmiProvider_UnLoadOperationEvent from root\cimv2 and exposes
 * its properties as typed members. Each property reads or writes the wrapped ManagementObject's
 * indexer under the same name, so that object must be non-null. The static GetInstances connects
 * to a machine, selects from the class with an optional WQL condition, and wraps every result.
 * Writes through setters are not sent back to WMI.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{  
	// A helper class for Msft_WmiProvider_UnLoadOperationEvent which does stuff
	public class Msft_WmiProvider_UnLoadOperationEvent

	{
		/// <summary>
		/// Every property depends on this; reassigning it redirects them all.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string HostingGroup
		{ 
			get {
				return ManagementObject["HostingGroup"] as string;
			} 
			set { 
				ManagementObject["HostingGroup"]=value;
			}
		}

		public uint? HostingSpecification
		{ 
			get {
				// The as cast returns a value only for a boxed uint, and null otherwise or when
				// the value is absent.
				return ManagementObject["HostingSpecification"] as uint?;
			} 
			set { 
				ManagementObject["HostingSpecification"]=value;
			}
		}

		public string Locale
		{ 
			get {
				return ManagementObject["Locale"] as string;
			} 
			set { 
				ManagementObject["Locale"]=value;
			}
		}

		public string Namespace
		{ 
			get {
				return ManagementObject["Namespace"] as string;
			} 
			set { 
				ManagementObject["Namespace"]=value;
			}
		}

		public string provider
		{ 
			get {
				return ManagementObject["provider"] as string;
			} 
			set { 
				ManagementObject["provider"]=value;
			}
		}

		public byte?[] SECURITY_DESCRIPTOR
		{ 
			get {
				// The helper on CIM_VolatileStorage converts the value, because an as cast from
				// byte[] to byte?[] would give null.
				return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
			} 
			set { 
				ManagementObject["SECURITY_DESCRIPTOR"]=value;
			}
		}

		public ulong? TIME_CREATED
		{ 
			get {
				return ManagementObject["TIME_CREATED"] as ulong?;
			} 
			set { 
				ManagementObject["TIME_CREATED"]=value;
			}
		}

		public string TransactionIdentifer
		{ 
			get {
				return ManagementObject["TransactionIdentifer"] as string;
			} 
			set { 
				ManagementObject["TransactionIdentifer"]=value;
			}
		}

		public string User
		{ 
			get {
				return ManagementObject["User"] as string;
			} 
			set { 
				ManagementObject["User"]=value;
			}
		}


		// ManagementObject Constructor
        public Msft_WmiProvider_UnLoadOperationEvent(System.Management.ManagementObject obj)
        {
            // The reference is kept as passed, with no null check.
            ManagementObject = obj;
        }

        // Get Instances
        public static IList<Msft_WmiProvider_UnLoadOperationEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
	        IList<Msft_WmiProvider_UnLoadOperationEvent> objs = new List<Msft_WmiProvider_UnLoadOperationEvent>();
	        // A computerName of "srv01" gives \\srv01\root\cimv2; the default "." gives the local
	        // machine.
	        ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
		    // An unreachable host throws here, before any query runs.
		    scope.Connect();

		    string wql = @"select * from Msft_WmiProvider_UnLoadOperationEvent";

		    if (!string.IsNullOrEmpty(filter))
		    {
		        // A null or empty filter adds no where clause.
		        wql += @" where " + filter;
		    }

		    ObjectQuery query = new ObjectQuery(wql);

		    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
		    {
		    // The middle TimeSpan argument is minutes, so 20 means 20 minutes.
		    searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

		    // Without braces, the using covers only the foreach, and the collection is disposed
		    // once the loop ends.
		    using (ManagementObjectCollection results = searcher.Get())
		    foreach(ManagementObject obj in results)
		    {
		        objs.Add(new Msft_WmiProvider_UnLoadOperationEvent(obj));
		    }
		    }

		    // The list is empty, never null, when there are no matches.
		    return objs;
        }
	}
}
