/*
 * Wraps instances of five performance-counter WMI classes in the root\cimv2 namespace in typed C#
 * classes: one raw WFPv4 class, plus raw and formatted pairs for WFPv6 and WSManQuotaStatistics.
 * Each class holds one ManagementObject and exposes its counters as nullable properties. Getters
 * cast the named WMI value, and setters write back into that same object. Callers obtain wrappers
 * through each class's static GetInstances, which connects to a machine, runs a WQL select with an
 * optional where clause, and wraps every returned object. The classes share no state, and each
 * GetInstances call builds its own scope, query and searcher.
 */
using System.Management;
using System.Collections.Generic;



namespace MelvoTro.root.cimv2
{
	// __cimv2__ GenClass Start
	public class Win32_PerfRawData_Counters_WFPv4
	{
		/// <summary>
		/// Every typed property below reads and writes through this object by property name, so it
		/// must be non-null before any property is touched, or a NullReferenceException follows.
		/// Its public setter lets a caller point an existing wrapper at a different WMI object.
		/// </summary>
		public ManagementObject ManagementObject  { get; set; }

		public System.UInt32? ActiveInboundConnections
		{
			// The `as` cast returns null both when WMI holds no value and when the boxed value is
			// any type other than UInt32. For example, a boxed UInt64 yields null here rather than
			// an exception, so callers cannot tell a missing value from a type mismatch.
			get { return ManagementObject["ActiveInboundConnections"] as System.UInt32?; }
			// Assigning only changes the property held in the in-memory ManagementObject. Writing
			// it back to WMI needs a separate Put call on that object, and assigning null stores
			// null.
			set { ManagementObject["ActiveInboundConnections"] = value; }
		}

		public System.UInt32? ActiveOutboundConnections
		{
			get { return ManagementObject["ActiveOutboundConnections"] as System.UInt32?; }
			set { ManagementObject["ActiveOutboundConnections"] = value; }
		}

		public System.UInt32? AllowedClassifiesPersec
		{
			get { return ManagementObject["AllowedClassifiesPersec"] as System.UInt32?; }
			set { ManagementObject["AllowedClassifiesPersec"] = value; }
		}

		public System.UInt32? BlockedBinds
		{
			get { return ManagementObject["BlockedBinds"] as System.UInt32?; }
			set { ManagementObject["BlockedBinds"] = value; }
		}

		public string Caption
		{
			// A value that is not a string comes back as null through `as string`, the same way a
			// missing value does.
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}

		public string Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}

		public System.UInt64? Frequency_Object
		{
			// The 64-bit frequency and timestamp counters follow the same cast rule with UInt64,
			// so a value boxed as any other integer type reads as null.
			get { return ManagementObject["Frequency_Object"] as System.UInt64?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public System.UInt64? Frequency_PerfTime
		{
			get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public System.UInt64? Frequency_Sys100NS
		{
			get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public System.UInt32? InboundConnections
		{
			get { return ManagementObject["InboundConnections"] as System.UInt32?; }
			set { ManagementObject["InboundConnections"] = value; }
		}

		public System.UInt32? InboundConnectionsAllowedPersec
		{
			get { return ManagementObject["InboundConnectionsAllowedPersec"] as System.UInt32?; }
			set { ManagementObject["InboundConnectionsAllowedPersec"] = value; }
		}

		public System.UInt32? InboundConnectionsBlockedPersec
		{
			get { return ManagementObject["InboundConnectionsBlockedPersec"] as System.UInt32?; }
			set { ManagementObject["InboundConnectionsBlockedPersec"] = value; }
		}

		public System.UInt32? InboundPacketsDiscardedPersec
		{
			get { return ManagementObject["InboundPacketsDiscardedPersec"] as System.UInt32?; }
			set { ManagementObject["InboundPacketsDiscardedPersec"] = value; }
		}

		public string Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		public System.UInt32? OutboundConnections
		{
			get { return ManagementObject["OutboundConnections"] as System.UInt32?; }
			set { ManagementObject["OutboundConnections"] = value; }
		}

		public System.UInt32? OutboundConnectionsAllowedPersec
		{
			get { return ManagementObject["OutboundConnectionsAllowedPersec"] as System.UInt32?; }
			set { ManagementObject["OutboundConnectionsAllowedPersec"] = value; }
		}

		public System.UInt32? OutboundConnectionsBlockedPersec
		{
			get { return ManagementObject["OutboundConnectionsBlockedPersec"] as System.UInt32?; }
			set { ManagementObject["OutboundConnectionsBlockedPersec"] = value; }
		}

		public System.UInt32? OutboundPacketsDiscardedPersec
		{
			get { return ManagementObject["OutboundPacketsDiscardedPersec"] as System.UInt32?; }
			set { ManagementObject["OutboundPacketsDiscardedPersec"] = value; }
		}

		public System.UInt32? PacketsDiscardedPersec
		{
			get { return ManagementObject["PacketsDiscardedPersec"] as System.UInt32?; }
			set { ManagementObject["PacketsDiscardedPersec"] = value; }
		}

		public System.UInt64? Timestamp_Object
		{
			get { return ManagementObject["Timestamp_Object"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public System.UInt64? Timestamp_PerfTime
		{
			get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public System.UInt64? Timestamp_Sys100NS
		{
			get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}
		/// <summary>
		/// The argument is stored without a check, so a null object is accepted here and only fails
		/// at the first property access.
		/// </summary>
		public Win32_PerfRawData_Counters_WFPv4(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the instances of the WMI class
		public static IList<Win32_PerfRawData_Counters_WFPv4> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
		{
			// Filled only inside the enumeration below, so a query that matches nothing returns
			// this empty list rather than null.
			List<Win32_PerfRawData_Counters_WFPv4> result = new List<Win32_PerfRawData_Counters_WFPv4>();
			
			// The path is built as two backslashes, the computer name, then \root\cimv2. The
			// default "." gives \\.\root\cimv2, the local machine, and "host01" gives
			// \\host01\root\cimv2.
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connecting explicitly here means an unreachable host or a refused login throws at
			// this point, before any query is built. Nothing is cached, so every GetInstances call
			// opens a fresh connection.
			managementScope.Connect();

			// Selecting every column matters because each wrapper property later reads its value
			// by name from the returned object, and a narrower select would leave those names
			// without values.
			string path = "select * from Win32_PerfRawData_Counters_WFPv4";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter text is appended verbatim as a WQL condition. For example, "Name =
				// '_Total'" produces "select * from Win32_PerfRawData_Counters_WFPv4 where Name =
				// '_Total'". A null or empty filter leaves the query unfiltered.
				path += " where " + filter;
			}

    		// The string is passed to the searcher as a WQL query, together with the scope that
    		// was already connected above.
    		ObjectQuery objectQuery = new ObjectQuery(path);

    		using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
    		{
			// TimeSpan's three-argument constructor takes hours, minutes and seconds, so
			// connectTimeout counts minutes. The default 20 gives a 20-minute limit, and it
			// applies to the search only, because Connect has already returned by now.
			objectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);

    		// Get runs the query, and the `using` disposes the collection once the loop ends. The
    		// wrapped objects stay referenced from the result list after that.
    		using (ManagementObjectCollection objectCollection = objectSearcher.Get())
    		foreach (ManagementObject currentObj in objectCollection)
    		{
    			// Each returned object gets one wrapper, appended in the order the collection
    			// enumerates them.
    			result.Add(new Win32_PerfRawData_Counters_WFPv4(currentObj));
			}
    		}
			
			// The list is returned as IList, so callers can index it or add to it, but it is not
			// linked to WMI after this point.
			return result;
		}
	}

	// __cimv2__ GenClass Start
	public class Win32_PerfFormattedData_Counters_WFPv6
	{
		/// <summary>
		/// This class carries the same counter properties as the raw WFPv6 class below. The
		/// difference between the two lies only in the WMI class name that GetInstances queries.
		/// </summary>
		public ManagementObject ManagementObject  { get; set; }

		public System.UInt32? ActiveInboundConnections
		{
			// This getter yields null whenever the stored value is absent or is not boxed exactly
			// as UInt32.
			get { return ManagementObject["ActiveInboundConnections"] as System.UInt32?; }
			// The setter updates only the local property bag of the wrapped object, and nothing is
			// sent to the remote or local WMI service here.
			set { ManagementObject["ActiveInboundConnections"] = value; }
		}

		public System.UInt32? ActiveOutboundConnections
		{
			get { return ManagementObject["ActiveOutboundConnections"] as System.UInt32?; }
			set { ManagementObject["ActiveOutboundConnections"] = value; }
		}

		public System.UInt32? AllowedClassifiesPersec
		{
			get { return ManagementObject["AllowedClassifiesPersec"] as System.UInt32?; }
			set { ManagementObject["AllowedClassifiesPersec"] = value; }
		}

		public System.UInt32? BlockedBinds
		{
			get { return ManagementObject["BlockedBinds"] as System.UInt32?; }
			set { ManagementObject["BlockedBinds"] = value; }
		}

		public string Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}

		public string Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}

		public System.UInt64? Frequency_Object
		{
			get { return ManagementObject["Frequency_Object"] as System.UInt64?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public System.UInt64? Frequency_PerfTime
		{
			get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public System.UInt64? Frequency_Sys100NS
		{
			get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public System.UInt32? InboundConnections
		{
			get { return ManagementObject["InboundConnections"] as System.UInt32?; }
			set { ManagementObject["InboundConnections"] = value; }
		}

		public System.UInt32? InboundConnectionsAllowedPersec
		{
			get { return ManagementObject["InboundConnectionsAllowedPersec"] as System.UInt32?; }
			set { ManagementObject["InboundConnectionsAllowedPersec"] = value; }
		}

		public System.UInt32? InboundConnectionsBlockedPersec
		{
			get { return ManagementObject["InboundConnectionsBlockedPersec"] as System.UInt32?; }
			set { ManagementObject["InboundConnectionsBlockedPersec"] = value; }
		}

		public System.UInt32? InboundPacketsDiscardedPersec
		{
			get { return ManagementObject["InboundPacketsDiscardedPersec"] as System.UInt32?; }
			set { ManagementObject["InboundPacketsDiscardedPersec"] = value; }
		}

		public string Name
		{
			// A filter passed to GetInstances, such as "Name = 'x'", compares against this same
			// WMI property before any wrapper is built.
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		public System.UInt32? OutboundConnections
		{
			get { return ManagementObject["OutboundConnections"] as System.UInt32?; }
			set { ManagementObject["OutboundConnections"] = value; }
		}

		public System.UInt32? OutboundConnectionsAllowedPersec
		{
			get { return ManagementObject["OutboundConnectionsAllowedPersec"] as System.UInt32?; }
			set { ManagementObject["OutboundConnectionsAllowedPersec"] = value; }
		}

		public System.UInt32? OutboundConnectionsBlockedPersec
		{
			get { return ManagementObject["OutboundConnectionsBlockedPersec"] as System.UInt32?; }
			set { ManagementObject["OutboundConnectionsBlockedPersec"] = value; }
		}

		public System.UInt32? OutboundPacketsDiscardedPersec
		{
			get { return ManagementObject["OutboundPacketsDiscardedPersec"] as System.UInt32?; }
			set { ManagementObject["OutboundPacketsDiscardedPersec"] = value; }
		}

		public System.UInt32? PacketsDiscardedPersec
		{
			get { return ManagementObject["PacketsDiscardedPersec"] as System.UInt32?; }
			set { ManagementObject["PacketsDiscardedPersec"] = value; }
		}

		public System.UInt64? Timestamp_Object
		{
			get { return ManagementObject["Timestamp_Object"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public System.UInt64? Timestamp_PerfTime
		{
			get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public System.UInt64? Timestamp_Sys100NS
		{
			get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}
		/// <summary>
		/// The wrapper keeps the reference it is given. Two wrappers built from one
		/// ManagementObject therefore see each other's property assignments.
		/// </summary>
		public Win32_PerfFormattedData_Counters_WFPv6(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the instances of the WMI class
		public static IList<Win32_PerfFormattedData_Counters_WFPv6> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
		{
			List<Win32_PerfFormattedData_Counters_WFPv6> result = new List<Win32_PerfFormattedData_Counters_WFPv6>();
			
			// Unlike the raw classes, the formatted class uses the same namespace path, so only
			// the query text below changes between them.
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			managementScope.Connect();

			// Queries the formatted WFPv6 class, and every column is requested so the wrapper
			// properties can find their values.
			string path = "select * from Win32_PerfFormattedData_Counters_WFPv6";
			if (!string.IsNullOrEmpty(filter))
			{
				// One space separates the class name from the where keyword, so the filter should
				// hold only the condition and not the keyword itself.
				path += " where " + filter;
			}

    		ObjectQuery objectQuery = new ObjectQuery(path);

    		using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
    		{
			// With connectTimeout set to 1, this yields a one-minute search timeout, and with 0 it
			// yields TimeSpan.Zero.
			objectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);

    		using (ManagementObjectCollection objectCollection = objectSearcher.Get())
    		foreach (ManagementObject currentObj in objectCollection)
    		{
    			// The loop wraps rather than copies, so each wrapper reads its counters from the
    			// live ManagementObject returned by the search.
    			result.Add(new Win32_PerfFormattedData_Counters_WFPv6(currentObj));
			}
    		}
			
			// The caller receives a populated list, or an empty one when the where clause excluded
			// every instance.
			return result;
		}
	}

	// __cimv2__ GenClass Start
	public class Win32_PerfRawData_Counters_WFPv6
	{
		/// <summary>
		/// This is the shared handle for all raw WFPv6 counters below. It is set by the constructor
		/// and may be replaced later through the public setter.
		/// </summary>
		public ManagementObject ManagementObject  { get; set; }

		public System.UInt32? ActiveInboundConnections
		{
			// The counter is read by the literal name "ActiveOutboundConnections", so the string
			// must match the WMI property name exactly.
			get { return ManagementObject["ActiveInboundConnections"] as System.UInt32?; }
			set { ManagementObject["ActiveInboundConnections"] = value; }
		}

		public System.UInt32? ActiveOutboundConnections
		{
			get { return ManagementObject["ActiveOutboundConnections"] as System.UInt32?; }
			set { ManagementObject["ActiveOutboundConnections"] = value; }
		}

		public System.UInt32? AllowedClassifiesPersec
		{
			get { return ManagementObject["AllowedClassifiesPersec"] as System.UInt32?; }
			set { ManagementObject["AllowedClassifiesPersec"] = value; }
		}

		public System.UInt32? BlockedBinds
		{
			get { return ManagementObject["BlockedBinds"] as System.UInt32?; }
			set { ManagementObject["BlockedBinds"] = value; }
		}

		public string Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}

		public string Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}

		public System.UInt64? Frequency_Object
		{
			// The UInt64 frequency values come from the same ManagementObject as the counters, so
			// they are read from the same object and the same snapshot as the counters.
			get { return ManagementObject["Frequency_Object"] as System.UInt64?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public System.UInt64? Frequency_PerfTime
		{
			get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public System.UInt64? Frequency_Sys100NS
		{
			get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public System.UInt32? InboundConnections
		{
			get { return ManagementObject["InboundConnections"] as System.UInt32?; }
			set { ManagementObject["InboundConnections"] = value; }
		}

		public System.UInt32? InboundConnectionsAllowedPersec
		{
			get { return ManagementObject["InboundConnectionsAllowedPersec"] as System.UInt32?; }
			set { ManagementObject["InboundConnectionsAllowedPersec"] = value; }
		}

		public System.UInt32? InboundConnectionsBlockedPersec
		{
			get { return ManagementObject["InboundConnectionsBlockedPersec"] as System.UInt32?; }
			set { ManagementObject["InboundConnectionsBlockedPersec"] = value; }
		}

		public System.UInt32? InboundPacketsDiscardedPersec
		{
			get { return ManagementObject["InboundPacketsDiscardedPersec"] as System.UInt32?; }
			set { ManagementObject["InboundPacketsDiscardedPersec"] = value; }
		}

		public string Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		public System.UInt32? OutboundConnections
		{
			get { return ManagementObject["OutboundConnections"] as System.UInt32?; }
			set { ManagementObject["OutboundConnections"] = value; }
		}

		public System.UInt32? OutboundConnectionsAllowedPersec
		{
			get { return ManagementObject["OutboundConnectionsAllowedPersec"] as System.UInt32?; }
			set { ManagementObject["OutboundConnectionsAllowedPersec"] = value; }
		}

		public System.UInt32? OutboundConnectionsBlockedPersec
		{
			get { return ManagementObject["OutboundConnectionsBlockedPersec"] as System.UInt32?; }
			set { ManagementObject["OutboundConnectionsBlockedPersec"] = value; }
		}

		public System.UInt32? OutboundPacketsDiscardedPersec
		{
			get { return ManagementObject["OutboundPacketsDiscardedPersec"] as System.UInt32?; }
			set { ManagementObject["OutboundPacketsDiscardedPersec"] = value; }
		}

		public System.UInt32? PacketsDiscardedPersec
		{
			get { return ManagementObject["PacketsDiscardedPersec"] as System.UInt32?; }
			set { ManagementObject["PacketsDiscardedPersec"] = value; }
		}

		public System.UInt64? Timestamp_Object
		{
			get { return ManagementObject["Timestamp_Object"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public System.UInt64? Timestamp_PerfTime
		{
			get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public System.UInt64? Timestamp_Sys100NS
		{
			get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}
		/// <summary>
		/// Construction does no WMI work. It only records the object, which GetInstances supplies
		/// after its query has run.
		/// </summary>
		public Win32_PerfRawData_Counters_WFPv6(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the instances of the WMI class
		public static IList<Win32_PerfRawData_Counters_WFPv6> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
		{
			List<Win32_PerfRawData_Counters_WFPv6> result = new List<Win32_PerfRawData_Counters_WFPv6>();
			
			// The computer name is concatenated unchanged, so a name that already starts with
			// backslashes would produce a doubled prefix in the path.
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Exceptions from the connection are not caught here, so they propagate straight to
			// the caller of GetInstances.
			managementScope.Connect();

			// This is the base WQL statement for the raw WFPv6 class. A where clause is added only
			// when a filter is supplied.
			string path = "select * from Win32_PerfRawData_Counters_WFPv6";
			if (!string.IsNullOrEmpty(filter))
			{
				// For example, filter "BlockedBinds > 0" turns the query into "select * from
				// Win32_PerfRawData_Counters_WFPv6 where BlockedBinds > 0".
				path += " where " + filter;
			}

    		ObjectQuery objectQuery = new ObjectQuery(path);

    		using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
    		{
			// The timeout is set on the searcher's options before Get runs, since it governs the
			// enumeration that Get starts.
			objectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);

    		// The `using` is attached directly to the foreach without its own braces, so the
    		// collection is disposed as soon as the loop finishes.
    		using (ManagementObjectCollection objectCollection = objectSearcher.Get())
    		foreach (ManagementObject currentObj in objectCollection)
    		{
    			// Each result is wrapped as the raw WFPv6 type, matching the class named in the
    			// query above.
    			result.Add(new Win32_PerfRawData_Counters_WFPv6(currentObj));
			}
    		}
			
			// When the query matches nothing, the loop body never runs and this returns an empty
			// list.
			return result;
		}
	}

	// __cimv2__ GenClass Start
	public class Win32_PerfFormattedData_Counters_WSManQuotaStatistics
	{
		/// <summary>
		/// This wrapped object supplies the WSManQuotaStatistics counters, which form a different
		/// property set from the WFP classes.
		/// </summary>
		public ManagementObject ManagementObject  { get; set; }

		public System.UInt32? ActiveOperations
		{
			get { return ManagementObject["ActiveOperations"] as System.UInt32?; }
			set { ManagementObject["ActiveOperations"] = value; }
		}

		public System.UInt32? ActiveShells
		{
			get { return ManagementObject["ActiveShells"] as System.UInt32?; }
			set { ManagementObject["ActiveShells"] = value; }
		}

		public System.UInt32? ActiveUsers
		{
			get { return ManagementObject["ActiveUsers"] as System.UInt32?; }
			set { ManagementObject["ActiveUsers"] = value; }
		}

		public string Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}

		public string Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}

		public System.UInt64? Frequency_Object
		{
			get { return ManagementObject["Frequency_Object"] as System.UInt64?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public System.UInt64? Frequency_PerfTime
		{
			get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public System.UInt64? Frequency_Sys100NS
		{
			get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public string Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		/// <summary>
		/// ProcessID is read as UInt32 like the counters, so a value of any other boxed type reads
		/// as null.
		/// </summary>
		public System.UInt32? ProcessID
		{
			get { return ManagementObject["ProcessID"] as System.UInt32?; }
			set { ManagementObject["ProcessID"] = value; }
		}

		public System.UInt32? SystemQuotaViolationsPerSecond
		{
			get { return ManagementObject["SystemQuotaViolationsPerSecond"] as System.UInt32?; }
			set { ManagementObject["SystemQuotaViolationsPerSecond"] = value; }
		}

		public System.UInt64? Timestamp_Object
		{
			get { return ManagementObject["Timestamp_Object"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public System.UInt64? Timestamp_PerfTime
		{
			get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public System.UInt64? Timestamp_Sys100NS
		{
			get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		public System.UInt32? TotalRequestsPerSecond
		{
			get { return ManagementObject["TotalRequestsPerSecond"] as System.UInt32?; }
			set { ManagementObject["TotalRequestsPerSecond"] = value; }
		}

		public System.UInt32? UserQuotaViolationsPerSecond
		{
			get { return ManagementObject["UserQuotaViolationsPerSecond"] as System.UInt32?; }
			set { ManagementObject["UserQuotaViolationsPerSecond"] = value; }
		}
		/// <summary>
		/// The constructor takes any ManagementObject and does not check that it is an instance of
		/// this WMI class. With a mismatched object, reads fail on property names that the object
		/// lacks.
		/// </summary>
		public Win32_PerfFormattedData_Counters_WSManQuotaStatistics(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the instances of the WMI class
		public static IList<Win32_PerfFormattedData_Counters_WSManQuotaStatistics> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
		{
			List<Win32_PerfFormattedData_Counters_WSManQuotaStatistics> result = new List<Win32_PerfFormattedData_Counters_WSManQuotaStatistics>();
			
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// A fresh scope is connected on each call, so polling this method repeatedly
			// reconnects every time.
			managementScope.Connect();

			// Targets the formatted WSManQuotaStatistics class in the same namespace as the other
			// wrappers.
			string path = "select * from Win32_PerfFormattedData_Counters_WSManQuotaStatistics";
			if (!string.IsNullOrEmpty(filter))
			{
				// The condition may reference any property of this class, for example
				// "ActiveShells > 0".
				path += " where " + filter;
			}

    		ObjectQuery objectQuery = new ObjectQuery(path);

    		using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
    		{
			// The default of 20 again means twenty minutes, because the value is placed in the
			// minutes slot of the TimeSpan.
			objectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);

    		// Enumerating the collection drives the query, and each item it yields is a
    		// ManagementObject of the queried class.
    		using (ManagementObjectCollection objectCollection = objectSearcher.Get())
    		foreach (ManagementObject currentObj in objectCollection)
    		{
    			// Each formatted WSManQuotaStatistics result is wrapped without being copied, so
    			// later setter calls change the object held in the list.
    			result.Add(new Win32_PerfFormattedData_Counters_WSManQuotaStatistics(currentObj));
			}
    		}
			
			// The returned list holds every wrapper built in the loop, in enumeration order.
			return result;
		}
	}

	// __cimv2__ GenClass Start
	public class Win32_PerfRawData_Counters_WSManQuotaStatistics
	{
		/// <summary>
		/// This wrapper holds the raw counterpart of the formatted WSManQuotaStatistics class, and
		/// its property names and types match that class one for one.
		/// </summary>
		public ManagementObject ManagementObject  { get; set; }

		public System.UInt32? ActiveOperations
		{
			get { return ManagementObject["ActiveOperations"] as System.UInt32?; }
			set { ManagementObject["ActiveOperations"] = value; }
		}

		public System.UInt32? ActiveShells
		{
			get { return ManagementObject["ActiveShells"] as System.UInt32?; }
			set { ManagementObject["ActiveShells"] = value; }
		}

		public System.UInt32? ActiveUsers
		{
			get { return ManagementObject["ActiveUsers"] as System.UInt32?; }
			set { ManagementObject["ActiveUsers"] = value; }
		}

		public string Caption
		{
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}

		public string Description
		{
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}

		public System.UInt64? Frequency_Object
		{
			get { return ManagementObject["Frequency_Object"] as System.UInt64?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public System.UInt64? Frequency_PerfTime
		{
			get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public System.UInt64? Frequency_Sys100NS
		{
			get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public string Name
		{
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		public System.UInt32? ProcessID
		{
			// If the WMI value is missing or boxed as another integer type, this getter returns
			// null instead of throwing.
			get { return ManagementObject["ProcessID"] as System.UInt32?; }
			set { ManagementObject["ProcessID"] = value; }
		}

		public System.UInt32? SystemQuotaViolationsPerSecond
		{
			get { return ManagementObject["SystemQuotaViolationsPerSecond"] as System.UInt32?; }
			set { ManagementObject["SystemQuotaViolationsPerSecond"] = value; }
		}

		public System.UInt64? Timestamp_Object
		{
			get { return ManagementObject["Timestamp_Object"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public System.UInt64? Timestamp_PerfTime
		{
			get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public System.UInt64? Timestamp_Sys100NS
		{
			get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		public System.UInt32? TotalRequestsPerSecond
		{
			get { return ManagementObject["TotalRequestsPerSecond"] as System.UInt32?; }
			set { ManagementObject["TotalRequestsPerSecond"] = value; }
		}

		public System.UInt32? UserQuotaViolationsPerSecond
		{
			get { return ManagementObject["UserQuotaViolationsPerSecond"] as System.UInt32?; }
			set { ManagementObject["UserQuotaViolationsPerSecond"] = value; }
		}
		/// <summary>
		/// Each instance built here wraps exactly one object, and the wrapper holds no other state.
		/// </summary>
		public Win32_PerfRawData_Counters_WSManQuotaStatistics(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		// Enumerates all the instances of the WMI class
		public static IList<Win32_PerfRawData_Counters_WSManQuotaStatistics> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
		{
			List<Win32_PerfRawData_Counters_WSManQuotaStatistics> result = new List<Win32_PerfRawData_Counters_WSManQuotaStatistics>();
			
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// The explicit Connect establishes the connection that the searcher below reuses
			// through the same scope object.
			managementScope.Connect();

			// Queries the raw WSManQuotaStatistics class, and the raw and formatted classes differ
			// only in this name within GetInstances.
			string path = "select * from Win32_PerfRawData_Counters_WSManQuotaStatistics";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter is used as given, so an invalid condition surfaces as an error once
				// the query runs, not at this concatenation.
				path += " where " + filter;
			}

    		ObjectQuery objectQuery = new ObjectQuery(path);

    		using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
    		{
			// Setting the timeout from the minutes argument here bounds how long the search may
			// take once Get starts it.
			objectSearcher.Options.Timeout = new System.TimeSpan(0,connectTimeout,0);

    		using (ManagementObjectCollection objectCollection = objectSearcher.Get())
    		foreach (ManagementObject currentObj in objectCollection)
    		{
    			// Each enumerated object becomes one raw WSManQuotaStatistics wrapper appended to
    			// the result.
    			result.Add(new Win32_PerfRawData_Counters_WSManQuotaStatistics(currentObj));
			}
    		}
			
			// The result is returned only after the searcher and collection are both disposed by
			// their `using` blocks.
			return result;
		}
	}
	// __cimv2__ GenClass End
}
