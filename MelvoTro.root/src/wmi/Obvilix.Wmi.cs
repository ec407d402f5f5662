/*
 * Wraps instances of WMI classes from the Root\WMI namespace in small typed classes, one per WMI
 * class, all built on the same pattern. Each class holds a System.Management.ManagementObject and
 * maps some of its properties to nullable uint or object accessors that read and write through the
 * object's indexer. A static GetInstances method connects to a machine's Root\WMI scope, runs a
 * WQL select for that class with an optional where clause, and wraps each returned object in a new
 * list. Instances come either from GetInstances or from passing an existing ManagementObject to a
 * constructor, and no state is shared between classes or between calls.
 */
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wraps one TPCBCancel WMI instance; every accessor goes through ManagementObject, so the
	/// wrapper keeps no copies of its own and reflects whatever the wrapped object currently holds.
	/// </summary>
	public class TPCBCancel
	{
		/// <summary>
		/// The wrapped instance; every property accessor below indexes into it, so it must be
		/// non-null before any of them is used, or they throw NullReferenceException. It can be
		/// replaced after construction, which points every accessor at the new object.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Reading uses an as-conversion, so a null value or one boxed as a type other than uint
		/// gives null instead of throwing; a value stored as 7u comes back as 7. Writing assigns
		/// into the wrapped object's property set, and nothing in this class calls Put, so the
		/// change stays on the local object unless a caller commits it.
		/// </summary>
		public uint? CallbackContext { get { return ManagementObject["CallbackContext"] as uint?; } set { ManagementObject["CallbackContext"] = value; } }
		public uint? CallbackFunction { get { return ManagementObject["CallbackFunction"] as uint?; } set { ManagementObject["CallbackFunction"] = value; } }
		/// <summary>
		/// Follows the same read and write path as CallbackContext; callers should check HasValue
		/// before using the count.
		/// </summary>
		public uint? CancelCount { get { return ManagementObject["CancelCount"] as uint?; } set { ManagementObject["CancelCount"] = value; } }
		public uint? PoolId { get { return ManagementObject["PoolId"] as uint?; } set { ManagementObject["PoolId"] = value; } }
		public uint? SubProcessTag { get { return ManagementObject["SubProcessTag"] as uint?; } set { ManagementObject["SubProcessTag"] = value; } }
		public uint? TaskId { get { return ManagementObject["TaskId"] as uint?; } set { ManagementObject["TaskId"] = value; } }
		/// <summary>
		/// Only stores the reference; it is not checked for null, and no connection or query
		/// happens here.
		/// </summary>
		public TPCBCancel(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns every TPCBCancel instance on computerName that matches filter, as a new list.
		/// computerName "." targets the local machine, filter is a WQL condition without the word
		/// where, and connectTimeout is read as minutes. Any exception from connecting or querying
		/// reaches the caller, since nothing here catches it.
		/// </summary>
		public static IList<TPCBCancel> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			// Starts empty, so a query with no matches returns an empty list, never null.
			List<TPCBCancel> To_Return = new List<TPCBCancel>();
			// Builds the scope path: the default "." gives \\.\Root\WMI, and "srv01" gives
			// \\srv01\Root\WMI.
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			// Connect runs before the search options are set, so connectTimeout does not bound
			// this call; a failure here throws before any query is made.
			theScope.Connect();
			string theQuery = "select * from TPCBCancel";
			// A null or empty filter leaves the query unfiltered; anything else is appended
			// verbatim, so it must be a complete WQL condition by itself.
			if (!string.IsNullOrEmpty(filter))
			{
				// With filter "PoolId = 3" the query becomes "select * from TPCBCancel where
				// PoolId = 3".
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			// TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes: the
			// default 20 gives a 20-minute limit for the search, not 20 seconds.
			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			// Get runs the query, and the loop wraps each result in turn, so the list keeps the
			// order in which the searcher yields objects.
			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new TPCBCancel(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Same wrapper shape as TPCBCancel, for TPCBDequeue instances, with the same fields except
	/// CancelCount; accessors read and write the wrapped object directly.
	/// </summary>
	public class TPCBDequeue
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Gives null when the value is null or not boxed as uint, so a caller cannot tell a
		/// missing value from one of another type.
		/// </summary>
		public uint? CallbackContext { get { return ManagementObject["CallbackContext"] as uint?; } set { ManagementObject["CallbackContext"] = value; } }
		public uint? CallbackFunction { get { return ManagementObject["CallbackFunction"] as uint?; } set { ManagementObject["CallbackFunction"] = value; } }
		public uint? PoolId { get { return ManagementObject["PoolId"] as uint?; } set { ManagementObject["PoolId"] = value; } }
		public uint? SubProcessTag { get { return ManagementObject["SubProcessTag"] as uint?; } set { ManagementObject["SubProcessTag"] = value; } }
		public uint? TaskId { get { return ManagementObject["TaskId"] as uint?; } set { ManagementObject["TaskId"] = value; } }
		/// <summary>
		/// Stores the given instance without validation.
		/// </summary>
		public TPCBDequeue(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Scope, query and timeout handling match TPCBCancel.GetInstances; only the class name in
		/// the WQL text and the wrapper type differ.
		/// </summary>
		public static IList<TPCBDequeue> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<TPCBDequeue> To_Return = new List<TPCBDequeue>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from TPCBDequeue";
			if (!string.IsNullOrEmpty(filter))
			{
				// With filter "TaskId > 0" the query becomes "select * from TPCBDequeue where
				// TaskId > 0".
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			// A connectTimeout of 5 gives TimeSpan(0, 5, 0), a five-minute limit.
			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new TPCBDequeue(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wraps a WlanGPClientGuid instance and exposes only Flags; any other property is reachable
	/// through the ManagementObject indexer.
	/// </summary>
	public class WlanGPClientGuid
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		/// <summary>
		/// Returns null when Flags is unset or holds a non-uint value; assigning changes only the
		/// wrapped object in memory.
		/// </summary>
		public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
		public WlanGPClientGuid(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists WlanGPClientGuid instances; computerName "hostA" queries \\hostA\Root\WMI.
		/// </summary>
		public static IList<WlanGPClientGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<WlanGPClientGuid> To_Return = new List<WlanGPClientGuid>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			// When filter is empty no where clause is added, so every instance of the class is
			// returned.
			string theQuery = "select * from WlanGPClientGuid";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new WlanGPClientGuid(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for MsftDiscFormat2RawImage exposing Flags and Level, both nullable uints read
	/// through the same as-conversion.
	/// </summary>
	public class MsftDiscFormat2RawImage
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
		/// <summary>
		/// Follows the same rules as Flags: null for a missing value or a value boxed as another
		/// type.
		/// </summary>
		public uint? Level { get { return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }
		public MsftDiscFormat2RawImage(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Same connect, query and wrap sequence; an unreachable computer makes Connect throw, and
		/// no list is returned.
		/// </summary>
		public static IList<MsftDiscFormat2RawImage> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MsftDiscFormat2RawImage> To_Return = new List<MsftDiscFormat2RawImage>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from MsftDiscFormat2RawImage";
			if (!string.IsNullOrEmpty(filter))
			{
				// With filter "Level = 4" the query becomes "select * from MsftDiscFormat2RawImage
				// where Level = 4".
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new MsftDiscFormat2RawImage(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for NetAdapterCimNDISWMI instances exposing Flags and Level.
	/// </summary>
	public class NetAdapterCimNDISWMI
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
		public uint? Level { get { return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }
		public NetAdapterCimNDISWMI(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Builds a new list on every call and caches nothing, so two calls issue two separate
		/// queries.
		/// </summary>
		public static IList<NetAdapterCimNDISWMI> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<NetAdapterCimNDISWMI> To_Return = new List<NetAdapterCimNDISWMI>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from NetAdapterCimNDISWMI";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			// The limit is set on this searcher's options only and counts minutes, as in the other
			// GetInstances methods.
			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new NetAdapterCimNDISWMI(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for IpsecPolicyAgent instances exposing only Flags.
	/// </summary>
	public class IpsecPolicyAgent
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
		public IpsecPolicyAgent(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Same connect, query and wrap sequence as the other GetInstances methods, targeting
		/// IpsecPolicyAgent.
		/// </summary>
		public static IList<IpsecPolicyAgent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<IpsecPolicyAgent> To_Return = new List<IpsecPolicyAgent>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from IpsecPolicyAgent";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			// Each ManagementObject in the result collection becomes the backing object of exactly
			// one wrapper.
			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new IpsecPolicyAgent(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for Wudfx02000KmdfTraceGuid instances exposing Flags and Level.
	/// </summary>
	public class Wudfx02000KmdfTraceGuid
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
		public uint? Level { get { return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }
		public Wudfx02000KmdfTraceGuid(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		public static IList<Wudfx02000KmdfTraceGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Wudfx02000KmdfTraceGuid> To_Return = new List<Wudfx02000KmdfTraceGuid>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			// The class name is fixed in the query text; filter can only narrow the result, not
			// change the class queried.
			string theQuery = "select * from Wudfx02000KmdfTraceGuid";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new Wudfx02000KmdfTraceGuid(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for MSNT_CKCLTraceProvider instances exposing only Flags.
	/// </summary>
	public class MSNT_CKCLTraceProvider
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
		public MSNT_CKCLTraceProvider(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns MSNT_CKCLTraceProvider instances; the namespace is always Root\WMI, and only the
		/// machine varies.
		/// </summary>
		public static IList<MSNT_CKCLTraceProvider> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSNT_CKCLTraceProvider> To_Return = new List<MSNT_CKCLTraceProvider>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from MSNT_CKCLTraceProvider";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new MSNT_CKCLTraceProvider(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for Bid2Etw_MSADCE_1 with no typed properties; callers read any value through
	/// ManagementObject.
	/// </summary>
	public class Bid2Etw_MSADCE_1
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public Bid2Etw_MSADCE_1(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists Bid2Etw_MSADCE_1 instances; with no filter the query is "select * from
		/// Bid2Etw_MSADCE_1".
		/// </summary>
		public static IList<Bid2Etw_MSADCE_1> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Bid2Etw_MSADCE_1> To_Return = new List<Bid2Etw_MSADCE_1>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from Bid2Etw_MSADCE_1";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new Bid2Etw_MSADCE_1(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for Bid2Etw_MSADCE_1_Trace, also without typed properties, so all access goes
	/// through the indexer.
	/// </summary>
	public class Bid2Etw_MSADCE_1_Trace
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public Bid2Etw_MSADCE_1_Trace(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// With filter "ModID = 2" the query becomes "select * from Bid2Etw_MSADCE_1_Trace where
		/// ModID = 2", and the condition must name properties that exist on this class.
		/// </summary>
		public static IList<Bid2Etw_MSADCE_1_Trace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Bid2Etw_MSADCE_1_Trace> To_Return = new List<Bid2Etw_MSADCE_1_Trace>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from Bid2Etw_MSADCE_1_Trace";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new Bid2Etw_MSADCE_1_Trace(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for Bid2Etw_MSADCE_1_Trace_TextA exposing ModID as a nullable uint and msgStr as a
	/// raw object.
	/// </summary>
	public class Bid2Etw_MSADCE_1_Trace_TextA
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? ModID { get { return ManagementObject["ModID"] as uint?; } set { ManagementObject["ModID"] = value; } }
		/// <summary>
		/// Returns the stored value as is, with no conversion, so the caller must cast it to
		/// whatever type the property holds; any value is passed through on write.
		/// </summary>
		public object msgStr { get { return ManagementObject["msgStr"]; } set { ManagementObject["msgStr"] = value; } }
		public Bid2Etw_MSADCE_1_Trace_TextA(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists Bid2Etw_MSADCE_1_Trace_TextA instances through the same scope, query and timeout
		/// steps.
		/// </summary>
		public static IList<Bid2Etw_MSADCE_1_Trace_TextA> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Bid2Etw_MSADCE_1_Trace_TextA> To_Return = new List<Bid2Etw_MSADCE_1_Trace_TextA>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from Bid2Etw_MSADCE_1_Trace_TextA";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new Bid2Etw_MSADCE_1_Trace_TextA(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Same shape as the TextA wrapper, for Bid2Etw_MSADCE_1_Trace_TextW instances: ModID as
	/// nullable uint and msgStr as a raw object.
	/// </summary>
	public class Bid2Etw_MSADCE_1_Trace_TextW
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? ModID { get { return ManagementObject["ModID"] as uint?; } set { ManagementObject["ModID"] = value; } }
		/// <summary>
		/// As in the TextA wrapper, msgStr is handed over unconverted, so its runtime type depends
		/// on the value in the wrapped object.
		/// </summary>
		public object msgStr { get { return ManagementObject["msgStr"]; } set { ManagementObject["msgStr"] = value; } }
		public Bid2Etw_MSADCE_1_Trace_TextW(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists Bid2Etw_MSADCE_1_Trace_TextW instances; the default timeout again gives 20
		/// minutes.
		/// </summary>
		public static IList<Bid2Etw_MSADCE_1_Trace_TextW> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Bid2Etw_MSADCE_1_Trace_TextW> To_Return = new List<Bid2Etw_MSADCE_1_Trace_TextW>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from Bid2Etw_MSADCE_1_Trace_TextW";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new Bid2Etw_MSADCE_1_Trace_TextW(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for CscApi instances exposing only Flags.
	/// </summary>
	public class CscApi
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
		public CscApi(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// With filter "Flags &lt;&gt; 0" the query becomes "select * from CscApi where Flags
		/// &lt;&gt; 0".
		/// </summary>
		public static IList<CscApi> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CscApi> To_Return = new List<CscApi>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from CscApi";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new CscApi(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for CMsftMultisessionSequential instances exposing Flags and Level.
	/// </summary>
	public class CMsftMultisessionSequential
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? Flags { get { return ManagementObject["Flags"] as uint?; } set { ManagementObject["Flags"] = value; } }
		public uint? Level { get { return ManagementObject["Level"] as uint?; } set { ManagementObject["Level"] = value; } }
		public CMsftMultisessionSequential(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists CMsftMultisessionSequential instances; a failed connection or query throws before
		/// the list is returned, so a partial list is never returned.
		/// </summary>
		public static IList<CMsftMultisessionSequential> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CMsftMultisessionSequential> To_Return = new List<CMsftMultisessionSequential>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from CMsftMultisessionSequential";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new CMsftMultisessionSequential(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for CLRTrace with no typed properties.
	/// </summary>
	public class CLRTrace
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public CLRTrace(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists CLRTrace instances on the chosen machine's Root\WMI namespace.
		/// </summary>
		public static IList<CLRTrace> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CLRTrace> To_Return = new List<CLRTrace>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from CLRTrace";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new CLRTrace(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for WorkerThreadRetirement with no typed properties.
	/// </summary>
	public class WorkerThreadRetirement
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public WorkerThreadRetirement(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists WorkerThreadRetirement instances with the same steps as the other GetInstances
		/// methods.
		/// </summary>
		public static IList<WorkerThreadRetirement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<WorkerThreadRetirement> To_Return = new List<WorkerThreadRetirement>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from WorkerThreadRetirement";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new WorkerThreadRetirement(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for UnretireWorkerThread exposing RetiredWorkers and WorkerThreadCount as nullable
	/// uints.
	/// </summary>
	public class UnretireWorkerThread
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? RetiredWorkers { get { return ManagementObject["RetiredWorkers"] as uint?; } set { ManagementObject["RetiredWorkers"] = value; } }
		/// <summary>
		/// Read and written independently of RetiredWorkers; nothing here keeps the two values
		/// consistent with each other.
		/// </summary>
		public uint? WorkerThreadCount { get { return ManagementObject["WorkerThreadCount"] as uint?; } set { ManagementObject["WorkerThreadCount"] = value; } }
		public UnretireWorkerThread(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists UnretireWorkerThread instances; computerName "." queries the local machine.
		/// </summary>
		public static IList<UnretireWorkerThread> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<UnretireWorkerThread> To_Return = new List<UnretireWorkerThread>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from UnretireWorkerThread";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new UnretireWorkerThread(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Same fields as UnretireWorkerThread, for RetireWorkerThread instances.
	/// </summary>
	public class RetireWorkerThread
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? RetiredWorkers { get { return ManagementObject["RetiredWorkers"] as uint?; } set { ManagementObject["RetiredWorkers"] = value; } }
		public uint? WorkerThreadCount { get { return ManagementObject["WorkerThreadCount"] as uint?; } set { ManagementObject["WorkerThreadCount"] = value; } }
		public RetireWorkerThread(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists RetireWorkerThread instances; with filter "RetiredWorkers &gt; 1" the query
		/// becomes "select * from RetireWorkerThread where RetiredWorkers &gt; 1".
		/// </summary>
		public static IList<RetireWorkerThread> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<RetireWorkerThread> To_Return = new List<RetireWorkerThread>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from RetireWorkerThread";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new RetireWorkerThread(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for IOThreadRetirement with no typed properties.
	/// </summary>
	public class IOThreadRetirement
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public IOThreadRetirement(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists IOThreadRetirement instances using the same connect, query and wrap steps.
		/// </summary>
		public static IList<IOThreadRetirement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<IOThreadRetirement> To_Return = new List<IOThreadRetirement>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from IOThreadRetirement";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				To_Return.Add(new IOThreadRetirement(rtn));
			}
			return To_Return;
		}
	}
}

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// Wrapper for UnretireIOThread exposing IOThreadCount and RetiredIOs as nullable uints.
	/// </summary>
	public class UnretireIOThread
	{
		public System.Management.ManagementObject ManagementObject { get; set; }
		public uint? IOThreadCount { get { return ManagementObject["IOThreadCount"] as uint?; } set { ManagementObject["IOThreadCount"] = value; } }
		/// <summary>
		/// Gives null when the value is absent or not a boxed uint; assigning changes only the
		/// wrapped object.
		/// </summary>
		public uint? RetiredIOs { get { return ManagementObject["RetiredIOs"] as uint?; } set { ManagementObject["RetiredIOs"] = value; } }
		public UnretireIOThread(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}
		/// <summary>
		/// Lists UnretireIOThread instances; a connectTimeout of 1 gives a one-minute search limit.
		/// </summary>
		public static IList<UnretireIOThread> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<UnretireIOThread> To_Return = new List<UnretireIOThread>();
			System.Management.ManagementScope theScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

			theScope.Connect();
			string theQuery = "select * from UnretireIOThread";
			if (!string.IsNullOrEmpty(filter))
			{
				theQuery += " where " + filter;
			}
			System.Management.ObjectQuery theObjQuery = new System.Management.ObjectQuery(theQuery);
			System.Management.ManagementObjectSearcher theSearcher = new System.Management.ManagementObjectSearcher(theScope, theObjQuery);

			theSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject rtn in theSearcher.Get())
			{
				// Each result is wrapped as it is enumerated, and the list is returned only after
				// enumeration finishes.
				To_Return.Add(new UnretireIOThread(rtn));
			}
			return To_Return;
		}
	}
}
