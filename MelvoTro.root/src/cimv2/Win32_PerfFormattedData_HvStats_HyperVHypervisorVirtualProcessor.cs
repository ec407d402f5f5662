/*
 * Wraps instances of the WMI class
 * Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor in typed objects, one per
 * ManagementObject returned by a WQL query against the root\cimv2 namespace. The static
 * GetInstances method connects to a local or remote namespace, runs a select-all query with an
 * optional caller-supplied condition, and wraps every result. Each typed property then reads or
 * writes one named value in the wrapped object's property bag. The ManagementObject is the only
 * state, and every property shares it, so it must be set before any property is touched. Reads
 * give null instead of throwing when a stored value is null or has an unexpected boxed type.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
	/// <summary>
	/// Instances cache no values: every getter goes back to the wrapped object, so two reads can
	/// differ if the ManagementObject is replaced or its values are changed in between.
	/// </summary>
	public class Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor {
		/// <summary>
		/// Public and settable, so callers may swap the wrapped object at any time. While it is
		/// null, every other property throws NullReferenceException on access.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// All ulong? properties follow this pattern. The getter indexes the property bag by the
		/// exact WMI property name and applies an as-cast. A null value, or one boxed as a
		/// different numeric type such as uint, therefore comes back as null rather than raising
		/// InvalidCastException.
		/// </summary>
		public ulong? AddressDomainFlushesPersec {
			get { return ManagementObject["AddressDomainFlushesPersec"] as ulong?; }
			// Setters change only the in-memory values held by ManagementObject. Nothing in this
			// class calls Put, so assignments are not sent back to WMI by this code. Assigning
			// null stores a null value under that name.
			set { ManagementObject["AddressDomainFlushesPersec"] = value; }
		}

		public ulong? AddressSpaceEvictionsPersec {
			get { return ManagementObject["AddressSpaceEvictionsPersec"] as ulong?; }
			set { ManagementObject["AddressSpaceEvictionsPersec"] = value; }
		}

		public ulong? AddressSpaceFlushesPersec {
			get { return ManagementObject["AddressSpaceFlushesPersec"] as ulong?; }
			set { ManagementObject["AddressSpaceFlushesPersec"] = value; }
		}

		public ulong? AddressSpaceSwitchesPersec {
			get { return ManagementObject["AddressSpaceSwitchesPersec"] as ulong?; }
			set { ManagementObject["AddressSpaceSwitchesPersec"] = value; }
		}

		public ulong? APICEOIAccessesPersec {
			get { return ManagementObject["APICEOIAccessesPersec"] as ulong?; }
			set { ManagementObject["APICEOIAccessesPersec"] = value; }
		}

		public ulong? APICIPIsSentPersec {
			get { return ManagementObject["APICIPIsSentPersec"] as ulong?; }
			set { ManagementObject["APICIPIsSentPersec"] = value; }
		}

		public ulong? APICMMIOAccessesPersec {
			get { return ManagementObject["APICMMIOAccessesPersec"] as ulong?; }
			set { ManagementObject["APICMMIOAccessesPersec"] = value; }
		}

		public ulong? APICSelfIPIsSentPersec {
			get { return ManagementObject["APICSelfIPIsSentPersec"] as ulong?; }
			set { ManagementObject["APICSelfIPIsSentPersec"] = value; }
		}

		public ulong? APICTPRAccessesPersec {
			get { return ManagementObject["APICTPRAccessesPersec"] as ulong?; }
			set { ManagementObject["APICTPRAccessesPersec"] = value; }
		}

		/// <summary>
		/// String properties use the same as-cast, so either a null value or a value that is not a
		/// string comes back as null.
		/// </summary>
		public string Caption {
			get { return ManagementObject["Caption"] as string; }
			set { ManagementObject["Caption"] = value; }
		}

		/// <summary>
		/// Each Cost and Persec pair is made of two separate WMI properties, read independently. No
		/// code here relates one to the other or derives one from the other.
		/// </summary>
		public ulong? ControlRegisterAccessesCost {
			get { return ManagementObject["ControlRegisterAccessesCost"] as ulong?; }
			set { ManagementObject["ControlRegisterAccessesCost"] = value; }
		}

		public ulong? ControlRegisterAccessesPersec {
			get { return ManagementObject["ControlRegisterAccessesPersec"] as ulong?; }
			set { ManagementObject["ControlRegisterAccessesPersec"] = value; }
		}

		public ulong? CPUIDInstructionsCost {
			get { return ManagementObject["CPUIDInstructionsCost"] as ulong?; }
			set { ManagementObject["CPUIDInstructionsCost"] = value; }
		}

		public ulong? CPUIDInstructionsPersec {
			get { return ManagementObject["CPUIDInstructionsPersec"] as ulong?; }
			set { ManagementObject["CPUIDInstructionsPersec"] = value; }
		}

		public ulong? CPUWaitTimePerDispatch {
			get { return ManagementObject["CPUWaitTimePerDispatch"] as ulong?; }
			set { ManagementObject["CPUWaitTimePerDispatch"] = value; }
		}

		public ulong? DebugRegisterAccessesCost {
			get { return ManagementObject["DebugRegisterAccessesCost"] as ulong?; }
			set { ManagementObject["DebugRegisterAccessesCost"] = value; }
		}

		public ulong? DebugRegisterAccessesPersec {
			get { return ManagementObject["DebugRegisterAccessesPersec"] as ulong?; }
			set { ManagementObject["DebugRegisterAccessesPersec"] = value; }
		}

		public string Description {
			get { return ManagementObject["Description"] as string; }
			set { ManagementObject["Description"] = value; }
		}

		public ulong? EmulatedInstructionsCost {
			get { return ManagementObject["EmulatedInstructionsCost"] as ulong?; }
			set { ManagementObject["EmulatedInstructionsCost"] = value; }
		}

		public ulong? EmulatedInstructionsPersec {
			get { return ManagementObject["EmulatedInstructionsPersec"] as ulong?; }
			set { ManagementObject["EmulatedInstructionsPersec"] = value; }
		}

		public ulong? ExternalInterruptsCost {
			get { return ManagementObject["ExternalInterruptsCost"] as ulong?; }
			set { ManagementObject["ExternalInterruptsCost"] = value; }
		}

		public ulong? ExternalInterruptsPersec {
			get { return ManagementObject["ExternalInterruptsPersec"] as ulong?; }
			set { ManagementObject["ExternalInterruptsPersec"] = value; }
		}

		/// <summary>
		/// The Frequency_ and Timestamp_ properties are exposed as plain nullable values, like the
		/// counters. No code here uses them to scale or convert any other property.
		/// </summary>
		public ulong? Frequency_Object {
			get { return ManagementObject["Frequency_Object"] as ulong?; }
			set { ManagementObject["Frequency_Object"] = value; }
		}

		public ulong? Frequency_PerfTime {
			get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
			set { ManagementObject["Frequency_PerfTime"] = value; }
		}

		public ulong? Frequency_Sys100NS {
			get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
			set { ManagementObject["Frequency_Sys100NS"] = value; }
		}

		public ulong? GlobalGVARangeFlushesPersec {
			get { return ManagementObject["GlobalGVARangeFlushesPersec"] as ulong?; }
			set { ManagementObject["GlobalGVARangeFlushesPersec"] = value; }
		}

		public ulong? GPASpaceHypercallsPersec {
			get { return ManagementObject["GPASpaceHypercallsPersec"] as ulong?; }
			set { ManagementObject["GPASpaceHypercallsPersec"] = value; }
		}

		public ulong? GuestPageTableMapsPersec {
			get { return ManagementObject["GuestPageTableMapsPersec"] as ulong?; }
			set { ManagementObject["GuestPageTableMapsPersec"] = value; }
		}

		public ulong? HardwareInterruptsPersec {
			get { return ManagementObject["HardwareInterruptsPersec"] as ulong?; }
			set { ManagementObject["HardwareInterruptsPersec"] = value; }
		}

		public ulong? HLTInstructionsCost {
			get { return ManagementObject["HLTInstructionsCost"] as ulong?; }
			set { ManagementObject["HLTInstructionsCost"] = value; }
		}

		public ulong? HLTInstructionsPersec {
			get { return ManagementObject["HLTInstructionsPersec"] as ulong?; }
			set { ManagementObject["HLTInstructionsPersec"] = value; }
		}

		public ulong? HypercallsCost {
			get { return ManagementObject["HypercallsCost"] as ulong?; }
			set { ManagementObject["HypercallsCost"] = value; }
		}

		public ulong? HypercallsPersec {
			get { return ManagementObject["HypercallsPersec"] as ulong?; }
			set { ManagementObject["HypercallsPersec"] = value; }
		}

		public ulong? IOInstructionsCost {
			get { return ManagementObject["IOInstructionsCost"] as ulong?; }
			set { ManagementObject["IOInstructionsCost"] = value; }
		}

		public ulong? IOInstructionsPersec {
			get { return ManagementObject["IOInstructionsPersec"] as ulong?; }
			set { ManagementObject["IOInstructionsPersec"] = value; }
		}

		public ulong? IOInterceptMessagesPersec {
			get { return ManagementObject["IOInterceptMessagesPersec"] as ulong?; }
			set { ManagementObject["IOInterceptMessagesPersec"] = value; }
		}

		public ulong? LargePageTLBFillsPersec {
			get { return ManagementObject["LargePageTLBFillsPersec"] as ulong?; }
			set { ManagementObject["LargePageTLBFillsPersec"] = value; }
		}

		public ulong? LocalFlushedGVARangesPersec {
			get { return ManagementObject["LocalFlushedGVARangesPersec"] as ulong?; }
			set { ManagementObject["LocalFlushedGVARangesPersec"] = value; }
		}

		public ulong? LogicalProcessorDispatchesPersec {
			get { return ManagementObject["LogicalProcessorDispatchesPersec"] as ulong?; }
			set { ManagementObject["LogicalProcessorDispatchesPersec"] = value; }
		}

		public ulong? LogicalProcessorHypercallsPersec {
			get { return ManagementObject["LogicalProcessorHypercallsPersec"] as ulong?; }
			set { ManagementObject["LogicalProcessorHypercallsPersec"] = value; }
		}

		public ulong? LogicalProcessorMigrationsPersec {
			get { return ManagementObject["LogicalProcessorMigrationsPersec"] as ulong?; }
			set { ManagementObject["LogicalProcessorMigrationsPersec"] = value; }
		}

		public ulong? LongSpinWaitHypercallsPersec {
			get { return ManagementObject["LongSpinWaitHypercallsPersec"] as ulong?; }
			set { ManagementObject["LongSpinWaitHypercallsPersec"] = value; }
		}

		public ulong? MemoryInterceptMessagesPersec {
			get { return ManagementObject["MemoryInterceptMessagesPersec"] as ulong?; }
			set { ManagementObject["MemoryInterceptMessagesPersec"] = value; }
		}

		public ulong? MSRAccessesCost {
			get { return ManagementObject["MSRAccessesCost"] as ulong?; }
			set { ManagementObject["MSRAccessesCost"] = value; }
		}

		public ulong? MSRAccessesPersec {
			get { return ManagementObject["MSRAccessesPersec"] as ulong?; }
			set { ManagementObject["MSRAccessesPersec"] = value; }
		}

		public ulong? MWAITInstructionsCost {
			get { return ManagementObject["MWAITInstructionsCost"] as ulong?; }
			set { ManagementObject["MWAITInstructionsCost"] = value; }
		}

		public ulong? MWAITInstructionsPersec {
			get { return ManagementObject["MWAITInstructionsPersec"] as ulong?; }
			set { ManagementObject["MWAITInstructionsPersec"] = value; }
		}

		public string Name {
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		public ulong? NestedPageFaultInterceptsCost {
			get { return ManagementObject["NestedPageFaultInterceptsCost"] as ulong?; }
			set { ManagementObject["NestedPageFaultInterceptsCost"] = value; }
		}

		public ulong? NestedPageFaultInterceptsPersec {
			get { return ManagementObject["NestedPageFaultInterceptsPersec"] as ulong?; }
			set { ManagementObject["NestedPageFaultInterceptsPersec"] = value; }
		}

		public ulong? OtherHypercallsPersec {
			get { return ManagementObject["OtherHypercallsPersec"] as ulong?; }
			set { ManagementObject["OtherHypercallsPersec"] = value; }
		}

		public ulong? OtherInterceptsCost {
			get { return ManagementObject["OtherInterceptsCost"] as ulong?; }
			set { ManagementObject["OtherInterceptsCost"] = value; }
		}

		public ulong? OtherInterceptsPersec {
			get { return ManagementObject["OtherInterceptsPersec"] as ulong?; }
			set { ManagementObject["OtherInterceptsPersec"] = value; }
		}

		public ulong? OtherMessagesPersec {
			get { return ManagementObject["OtherMessagesPersec"] as ulong?; }
			set { ManagementObject["OtherMessagesPersec"] = value; }
		}

		public ulong? PageFaultInterceptsCost {
			get { return ManagementObject["PageFaultInterceptsCost"] as ulong?; }
			set { ManagementObject["PageFaultInterceptsCost"] = value; }
		}

		public ulong? PageFaultInterceptsPersec {
			get { return ManagementObject["PageFaultInterceptsPersec"] as ulong?; }
			set { ManagementObject["PageFaultInterceptsPersec"] = value; }
		}

		public ulong? PageInvalidationsCost {
			get { return ManagementObject["PageInvalidationsCost"] as ulong?; }
			set { ManagementObject["PageInvalidationsCost"] = value; }
		}

		public ulong? PageInvalidationsPersec {
			get { return ManagementObject["PageInvalidationsPersec"] as ulong?; }
			set { ManagementObject["PageInvalidationsPersec"] = value; }
		}

		public ulong? PageTableAllocationsPersec {
			get { return ManagementObject["PageTableAllocationsPersec"] as ulong?; }
			set { ManagementObject["PageTableAllocationsPersec"] = value; }
		}

		public ulong? PageTableEvictionsPersec {
			get { return ManagementObject["PageTableEvictionsPersec"] as ulong?; }
			set { ManagementObject["PageTableEvictionsPersec"] = value; }
		}

		public ulong? PageTableReclamationsPersec {
			get { return ManagementObject["PageTableReclamationsPersec"] as ulong?; }
			set { ManagementObject["PageTableReclamationsPersec"] = value; }
		}

		public ulong? PageTableResetsPersec {
			get { return ManagementObject["PageTableResetsPersec"] as ulong?; }
			set { ManagementObject["PageTableResetsPersec"] = value; }
		}

		public ulong? PageTableValidationsPersec {
			get { return ManagementObject["PageTableValidationsPersec"] as ulong?; }
			set { ManagementObject["PageTableValidationsPersec"] = value; }
		}

		public ulong? PageTableWriteInterceptsPersec {
			get { return ManagementObject["PageTableWriteInterceptsPersec"] as ulong?; }
			set { ManagementObject["PageTableWriteInterceptsPersec"] = value; }
		}

		public ulong? PendingInterruptsCost {
			get { return ManagementObject["PendingInterruptsCost"] as ulong?; }
			set { ManagementObject["PendingInterruptsCost"] = value; }
		}

		public ulong? PendingInterruptsPersec {
			get { return ManagementObject["PendingInterruptsPersec"] as ulong?; }
			set { ManagementObject["PendingInterruptsPersec"] = value; }
		}

		/// <summary>
		/// Percent values are returned exactly as WMI supplies them. This class applies no range
		/// check or clamping.
		/// </summary>
		public ulong? PercentGuestRunTime {
			get { return ManagementObject["PercentGuestRunTime"] as ulong?; }
			set { ManagementObject["PercentGuestRunTime"] = value; }
		}

		public ulong? PercentHypervisorRunTime {
			get { return ManagementObject["PercentHypervisorRunTime"] as ulong?; }
			set { ManagementObject["PercentHypervisorRunTime"] = value; }
		}

		public ulong? PercentRemoteRunTime {
			get { return ManagementObject["PercentRemoteRunTime"] as ulong?; }
			set { ManagementObject["PercentRemoteRunTime"] = value; }
		}

		public ulong? PercentTotalRunTime {
			get { return ManagementObject["PercentTotalRunTime"] as ulong?; }
			set { ManagementObject["PercentTotalRunTime"] = value; }
		}

		public ulong? ReflectedGuestPageFaultsPersec {
			get { return ManagementObject["ReflectedGuestPageFaultsPersec"] as ulong?; }
			set { ManagementObject["ReflectedGuestPageFaultsPersec"] = value; }
		}

		public ulong? SmallPageTLBFillsPersec {
			get { return ManagementObject["SmallPageTLBFillsPersec"] as ulong?; }
			set { ManagementObject["SmallPageTLBFillsPersec"] = value; }
		}

		public ulong? SyntheticInterruptHypercallsPersec {
			get { return ManagementObject["SyntheticInterruptHypercallsPersec"] as ulong?; }
			set { ManagementObject["SyntheticInterruptHypercallsPersec"] = value; }
		}

		public ulong? SyntheticInterruptsPersec {
			get { return ManagementObject["SyntheticInterruptsPersec"] as ulong?; }
			set { ManagementObject["SyntheticInterruptsPersec"] = value; }
		}

		public ulong? Timestamp_Object {
			get { return ManagementObject["Timestamp_Object"] as ulong?; }
			set { ManagementObject["Timestamp_Object"] = value; }
		}

		public ulong? Timestamp_PerfTime {
			get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
			set { ManagementObject["Timestamp_PerfTime"] = value; }
		}

		public ulong? Timestamp_Sys100NS {
			get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
			set { ManagementObject["Timestamp_Sys100NS"] = value; }
		}

		public ulong? TotalInterceptsCost {
			get { return ManagementObject["TotalInterceptsCost"] as ulong?; }
			set { ManagementObject["TotalInterceptsCost"] = value; }
		}

		public ulong? TotalInterceptsPersec {
			get { return ManagementObject["TotalInterceptsPersec"] as ulong?; }
			set { ManagementObject["TotalInterceptsPersec"] = value; }
		}

		public ulong? TotalMessagesPersec {
			get { return ManagementObject["TotalMessagesPersec"] as ulong?; }
			set { ManagementObject["TotalMessagesPersec"] = value; }
		}

		public ulong? VirtualInterruptHypercallsPersec {
			get { return ManagementObject["VirtualInterruptHypercallsPersec"] as ulong?; }
			set { ManagementObject["VirtualInterruptHypercallsPersec"] = value; }
		}

		public ulong? VirtualInterruptsPersec {
			get { return ManagementObject["VirtualInterruptsPersec"] as ulong?; }
			set { ManagementObject["VirtualInterruptsPersec"] = value; }
		}

		public ulong? VirtualMMUHypercallsPersec {
			get { return ManagementObject["VirtualMMUHypercallsPersec"] as ulong?; }
			set { ManagementObject["VirtualMMUHypercallsPersec"] = value; }
		}

		public ulong? VirtualProcessorHypercallsPersec {
			get { return ManagementObject["VirtualProcessorHypercallsPersec"] as ulong?; }
			set { ManagementObject["VirtualProcessorHypercallsPersec"] = value; }
		}

		/// <summary>
		/// Stores the given reference without validating it. Passing null is accepted here and only
		/// fails later, when a property is read or written.
		/// </summary>
		public Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// Returns a list of Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor objects.
		/// </summary>
		/// <param name="computerName">IP Address or name of the computer to connect.</param>
		/// <param name="filter">WHERE clause without the word 'WHERE'. Example: Model = 'SAMSUNG DISK'</param>
		/// <param name="connectTimeout">Query timeout in minutes.</param>
		public static IList<Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			// Created before connecting, so a query that matches no instances returns an empty
			// list rather than null.
			var objList = new List<Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor>();
			// Builds the namespace path from the computer name. The default "." gives
			// \\.\root\cimv2, the local machine, and "srv01" gives \\srv01\root\cimv2. The name is
			// inserted as given, with no checking.
			var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connects explicitly before the query is built, so connection failures surface here
			// as exceptions. Nothing in this method catches them, so they reach the caller and no
			// list is returned.
			scope.Connect();
			// Selects every property of the class, and the typed properties above then read those
			// values by name.
			string queryText = "select * from Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor";
			// Null and empty filters both skip the clause. Otherwise the text is appended
			// verbatim: filter "Name = '_Total'" yields the query text followed by " where Name =
			// '_Total'". The filter is neither checked nor escaped here, so a malformed one fails
			// only when the searcher executes the query.
			if(!String.IsNullOrEmpty(filter))
				queryText += " where " + filter;
			var q = new ObjectQuery(queryText);
			// The searcher is disposed when this block ends, after all results have been wrapped
			// and added to the list.
			using(var searcher = new ManagementObjectSearcher(scope, q)) {
				// TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes: the
				// default 20 gives a 20-minute limit, and 1 gives 60 seconds. It is set after
				// scope.Connect(), so it applies to the searcher's query, not to the connection
				// step before it.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				// searcher.Get() runs the query and returns the result collection. That collection
				// is also disposed at the end of its own block, before the outer searcher.
				using(var objectCollection = searcher.Get()) {
					// The loop variable is declared as ManagementObject, so each item is cast from
					// the collection's element type as it is read. Every item is wrapped in
					// enumeration order, with no further filtering beyond the WQL condition.
					foreach(ManagementObject m in objectCollection) {
						// Each wrapper keeps a reference to its result object, so the returned
						// list holds those objects after the collection and searcher are disposed.
						objList.Add(new Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor(m));
					}
				}
			}
			// Returns one wrapper per instance the query produced, in enumeration order. The list
			// is newly created on each call, so callers may modify it freely.
			return objList;
		}
	}
}
