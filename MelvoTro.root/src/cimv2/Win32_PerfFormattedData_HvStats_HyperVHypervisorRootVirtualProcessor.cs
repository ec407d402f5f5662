using System;
using System.Management;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// Mapping for WMI class 'Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor'
	/// </summary>
	public class Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor
	{
		#region Instance property

		/// <summary>
		/// The ManagementObject instance encapsulated by this class.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		#endregion

		#region properties

		/// <summary>
		/// Property for WMI property 'AddressDomainFlushesPersec'
		/// </summary>
		public System.UInt64? AddressDomainFlushesPersec { get { return ManagementObject["AddressDomainFlushesPersec"] as System.UInt64?; } set { ManagementObject["AddressDomainFlushesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'AddressSpaceEvictionsPersec'
		/// </summary>
		public System.UInt64? AddressSpaceEvictionsPersec { get { return ManagementObject["AddressSpaceEvictionsPersec"] as System.UInt64?; } set { ManagementObject["AddressSpaceEvictionsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'AddressSpaceFlushesPersec'
		/// </summary>
		public System.UInt64? AddressSpaceFlushesPersec { get { return ManagementObject["AddressSpaceFlushesPersec"] as System.UInt64?; } set { ManagementObject["AddressSpaceFlushesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'AddressSpaceSwitchesPersec'
		/// </summary>
		public System.UInt64? AddressSpaceSwitchesPersec { get { return ManagementObject["AddressSpaceSwitchesPersec"] as System.UInt64?; } set { ManagementObject["AddressSpaceSwitchesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'APICEOIAccessesPersec'
		/// </summary>
		public System.UInt64? APICEOIAccessesPersec { get { return ManagementObject["APICEOIAccessesPersec"] as System.UInt64?; } set { ManagementObject["APICEOIAccessesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'APICIPIsSentPersec'
		/// </summary>
		public System.UInt64? APICIPIsSentPersec { get { return ManagementObject["APICIPIsSentPersec"] as System.UInt64?; } set { ManagementObject["APICIPIsSentPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'APICMMIOAccessesPersec'
		/// </summary>
		public System.UInt64? APICMMIOAccessesPersec { get { return ManagementObject["APICMMIOAccessesPersec"] as System.UInt64?; } set { ManagementObject["APICMMIOAccessesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'APICSelfIPIsSentPersec'
		/// </summary>
		public System.UInt64? APICSelfIPIsSentPersec { get { return ManagementObject["APICSelfIPIsSentPersec"] as System.UInt64?; } set { ManagementObject["APICSelfIPIsSentPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'APICTPRAccessesPersec'
		/// </summary>
		public System.UInt64? APICTPRAccessesPersec { get { return ManagementObject["APICTPRAccessesPersec"] as System.UInt64?; } set { ManagementObject["APICTPRAccessesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'Caption'
		/// </summary>
		public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }

		/// <summary>
		/// Property for WMI property 'ControlRegisterAccessesCost'
		/// </summary>
		public System.UInt64? ControlRegisterAccessesCost { get { return ManagementObject["ControlRegisterAccessesCost"] as System.UInt64?; } set { ManagementObject["ControlRegisterAccessesCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'ControlRegisterAccessesPersec'
		/// </summary>
		public System.UInt64? ControlRegisterAccessesPersec { get { return ManagementObject["ControlRegisterAccessesPersec"] as System.UInt64?; } set { ManagementObject["ControlRegisterAccessesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'CPUIDInstructionsCost'
		/// </summary>
		public System.UInt64? CPUIDInstructionsCost { get { return ManagementObject["CPUIDInstructionsCost"] as System.UInt64?; } set { ManagementObject["CPUIDInstructionsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'CPUIDInstructionsPersec'
		/// </summary>
		public System.UInt64? CPUIDInstructionsPersec { get { return ManagementObject["CPUIDInstructionsPersec"] as System.UInt64?; } set { ManagementObject["CPUIDInstructionsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'CPUWaitTimePerDispatch'
		/// </summary>
		public System.UInt64? CPUWaitTimePerDispatch { get { return ManagementObject["CPUWaitTimePerDispatch"] as System.UInt64?; } set { ManagementObject["CPUWaitTimePerDispatch"] = value; } }

		/// <summary>
		/// Property for WMI property 'DebugRegisterAccessesCost'
		/// </summary>
		public System.UInt64? DebugRegisterAccessesCost { get { return ManagementObject["DebugRegisterAccessesCost"] as System.UInt64?; } set { ManagementObject["DebugRegisterAccessesCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'DebugRegisterAccessesPersec'
		/// </summary>
		public System.UInt64? DebugRegisterAccessesPersec { get { return ManagementObject["DebugRegisterAccessesPersec"] as System.UInt64?; } set { ManagementObject["DebugRegisterAccessesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'Description'
		/// </summary>
		public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }

		/// <summary>
		/// Property for WMI property 'EmulatedInstructionsCost'
		/// </summary>
		public System.UInt64? EmulatedInstructionsCost { get { return ManagementObject["EmulatedInstructionsCost"] as System.UInt64?; } set { ManagementObject["EmulatedInstructionsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'EmulatedInstructionsPersec'
		/// </summary>
		public System.UInt64? EmulatedInstructionsPersec { get { return ManagementObject["EmulatedInstructionsPersec"] as System.UInt64?; } set { ManagementObject["EmulatedInstructionsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'ExternalInterruptsCost'
		/// </summary>
		public System.UInt64? ExternalInterruptsCost { get { return ManagementObject["ExternalInterruptsCost"] as System.UInt64?; } set { ManagementObject["ExternalInterruptsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'ExternalInterruptsPersec'
		/// </summary>
		public System.UInt64? ExternalInterruptsPersec { get { return ManagementObject["ExternalInterruptsPersec"] as System.UInt64?; } set { ManagementObject["ExternalInterruptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'Frequency_Object'
		/// </summary>
		public System.UInt64? Frequency_Object { get { return ManagementObject["Frequency_Object"] as System.UInt64?; } set { ManagementObject["Frequency_Object"] = value; } }

		/// <summary>
		/// Property for WMI property 'Frequency_PerfTime'
		/// </summary>
		public System.UInt64? Frequency_PerfTime { get { return ManagementObject["Frequency_PerfTime"] as System.UInt64?; } set { ManagementObject["Frequency_PerfTime"] = value; } }

		/// <summary>
		/// Property for WMI property 'Frequency_Sys100NS'
		/// </summary>
		public System.UInt64? Frequency_Sys100NS { get { return ManagementObject["Frequency_Sys100NS"] as System.UInt64?; } set { ManagementObject["Frequency_Sys100NS"] = value; } }

		/// <summary>
		/// Property for WMI property 'GlobalGVARangeFlushesPersec'
		/// </summary>
		public System.UInt64? GlobalGVARangeFlushesPersec { get { return ManagementObject["GlobalGVARangeFlushesPersec"] as System.UInt64?; } set { ManagementObject["GlobalGVARangeFlushesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'GPASpaceHypercallsPersec'
		/// </summary>
		public System.UInt64? GPASpaceHypercallsPersec { get { return ManagementObject["GPASpaceHypercallsPersec"] as System.UInt64?; } set { ManagementObject["GPASpaceHypercallsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'GuestPageTableMapsPersec'
		/// </summary>
		public System.UInt64? GuestPageTableMapsPersec { get { return ManagementObject["GuestPageTableMapsPersec"] as System.UInt64?; } set { ManagementObject["GuestPageTableMapsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'HardwareInterruptsPersec'
		/// </summary>
		public System.UInt64? HardwareInterruptsPersec { get { return ManagementObject["HardwareInterruptsPersec"] as System.UInt64?; } set { ManagementObject["HardwareInterruptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'HLTInstructionsCost'
		/// </summary>
		public System.UInt64? HLTInstructionsCost { get { return ManagementObject["HLTInstructionsCost"] as System.UInt64?; } set { ManagementObject["HLTInstructionsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'HLTInstructionsPersec'
		/// </summary>
		public System.UInt64? HLTInstructionsPersec { get { return ManagementObject["HLTInstructionsPersec"] as System.UInt64?; } set { ManagementObject["HLTInstructionsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'HypercallsCost'
		/// </summary>
		public System.UInt64? HypercallsCost { get { return ManagementObject["HypercallsCost"] as System.UInt64?; } set { ManagementObject["HypercallsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'HypercallsPersec'
		/// </summary>
		public System.UInt64? HypercallsPersec { get { return ManagementObject["HypercallsPersec"] as System.UInt64?; } set { ManagementObject["HypercallsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'IOInstructionsCost'
		/// </summary>
		public System.UInt64? IOInstructionsCost { get { return ManagementObject["IOInstructionsCost"] as System.UInt64?; } set { ManagementObject["IOInstructionsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'IOInstructionsPersec'
		/// </summary>
		public System.UInt64? IOInstructionsPersec { get { return ManagementObject["IOInstructionsPersec"] as System.UInt64?; } set { ManagementObject["IOInstructionsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'IOInterceptMessagesPersec'
		/// </summary>
		public System.UInt64? IOInterceptMessagesPersec { get { return ManagementObject["IOInterceptMessagesPersec"] as System.UInt64?; } set { ManagementObject["IOInterceptMessagesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'LargePageTLBFillsPersec'
		/// </summary>
		public System.UInt64? LargePageTLBFillsPersec { get { return ManagementObject["LargePageTLBFillsPersec"] as System.UInt64?; } set { ManagementObject["LargePageTLBFillsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'LocalFlushedGVARangesPersec'
		/// </summary>
		public System.UInt64? LocalFlushedGVARangesPersec { get { return ManagementObject["LocalFlushedGVARangesPersec"] as System.UInt64?; } set { ManagementObject["LocalFlushedGVARangesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'LogicalProcessorDispatchesPersec'
		/// </summary>
		public System.UInt64? LogicalProcessorDispatchesPersec { get { return ManagementObject["LogicalProcessorDispatchesPersec"] as System.UInt64?; } set { ManagementObject["LogicalProcessorDispatchesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'LogicalProcessorHypercallsPersec'
		/// </summary>
		public System.UInt64? LogicalProcessorHypercallsPersec { get { return ManagementObject["LogicalProcessorHypercallsPersec"] as System.UInt64?; } set { ManagementObject["LogicalProcessorHypercallsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'LogicalProcessorMigrationsPersec'
		/// </summary>
		public System.UInt64? LogicalProcessorMigrationsPersec { get { return ManagementObject["LogicalProcessorMigrationsPersec"] as System.UInt64?; } set { ManagementObject["LogicalProcessorMigrationsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'LongSpinWaitHypercallsPersec'
		/// </summary>
		public System.UInt64? LongSpinWaitHypercallsPersec { get { return ManagementObject["LongSpinWaitHypercallsPersec"] as System.UInt64?; } set { ManagementObject["LongSpinWaitHypercallsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'MemoryInterceptMessagesPersec'
		/// </summary>
		public System.UInt64? MemoryInterceptMessagesPersec { get { return ManagementObject["MemoryInterceptMessagesPersec"] as System.UInt64?; } set { ManagementObject["MemoryInterceptMessagesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'MSRAccessesCost'
		/// </summary>
		public System.UInt64? MSRAccessesCost { get { return ManagementObject["MSRAccessesCost"] as System.UInt64?; } set { ManagementObject["MSRAccessesCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'MSRAccessesPersec'
		/// </summary>
		public System.UInt64? MSRAccessesPersec { get { return ManagementObject["MSRAccessesPersec"] as System.UInt64?; } set { ManagementObject["MSRAccessesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'MWAITInstructionsCost'
		/// </summary>
		public System.UInt64? MWAITInstructionsCost { get { return ManagementObject["MWAITInstructionsCost"] as System.UInt64?; } set { ManagementObject["MWAITInstructionsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'MWAITInstructionsPersec'
		/// </summary>
		public System.UInt64? MWAITInstructionsPersec { get { return ManagementObject["MWAITInstructionsPersec"] as System.UInt64?; } set { ManagementObject["MWAITInstructionsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'Name'
		/// </summary>
		public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }

		/// <summary>
		/// Property for WMI property 'NestedPageFaultInterceptsCost'
		/// </summary>
		public System.UInt64? NestedPageFaultInterceptsCost { get { return ManagementObject["NestedPageFaultInterceptsCost"] as System.UInt64?; } set { ManagementObject["NestedPageFaultInterceptsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'NestedPageFaultInterceptsPersec'
		/// </summary>
		public System.UInt64? NestedPageFaultInterceptsPersec { get { return ManagementObject["NestedPageFaultInterceptsPersec"] as System.UInt64?; } set { ManagementObject["NestedPageFaultInterceptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'OtherHypercallsPersec'
		/// </summary>
		public System.UInt64? OtherHypercallsPersec { get { return ManagementObject["OtherHypercallsPersec"] as System.UInt64?; } set { ManagementObject["OtherHypercallsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'OtherInterceptsCost'
		/// </summary>
		public System.UInt64? OtherInterceptsCost { get { return ManagementObject["OtherInterceptsCost"] as System.UInt64?; } set { ManagementObject["OtherInterceptsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'OtherInterceptsPersec'
		/// </summary>
		public System.UInt64? OtherInterceptsPersec { get { return ManagementObject["OtherInterceptsPersec"] as System.UInt64?; } set { ManagementObject["OtherInterceptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'OtherMessagesPersec'
		/// </summary>
		public System.UInt64? OtherMessagesPersec { get { return ManagementObject["OtherMessagesPersec"] as System.UInt64?; } set { ManagementObject["OtherMessagesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageFaultInterceptsCost'
		/// </summary>
		public System.UInt64? PageFaultInterceptsCost { get { return ManagementObject["PageFaultInterceptsCost"] as System.UInt64?; } set { ManagementObject["PageFaultInterceptsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageFaultInterceptsPersec'
		/// </summary>
		public System.UInt64? PageFaultInterceptsPersec { get { return ManagementObject["PageFaultInterceptsPersec"] as System.UInt64?; } set { ManagementObject["PageFaultInterceptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageInvalidationsCost'
		/// </summary>
		public System.UInt64? PageInvalidationsCost { get { return ManagementObject["PageInvalidationsCost"] as System.UInt64?; } set { ManagementObject["PageInvalidationsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageInvalidationsPersec'
		/// </summary>
		public System.UInt64? PageInvalidationsPersec { get { return ManagementObject["PageInvalidationsPersec"] as System.UInt64?; } set { ManagementObject["PageInvalidationsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageTableAllocationsPersec'
		/// </summary>
		public System.UInt64? PageTableAllocationsPersec { get { return ManagementObject["PageTableAllocationsPersec"] as System.UInt64?; } set { ManagementObject["PageTableAllocationsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageTableEvictionsPersec'
		/// </summary>
		public System.UInt64? PageTableEvictionsPersec { get { return ManagementObject["PageTableEvictionsPersec"] as System.UInt64?; } set { ManagementObject["PageTableEvictionsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageTableReclamationsPersec'
		/// </summary>
		public System.UInt64? PageTableReclamationsPersec { get { return ManagementObject["PageTableReclamationsPersec"] as System.UInt64?; } set { ManagementObject["PageTableReclamationsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageTableResetsPersec'
		/// </summary>
		public System.UInt64? PageTableResetsPersec { get { return ManagementObject["PageTableResetsPersec"] as System.UInt64?; } set { ManagementObject["PageTableResetsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageTableValidationsPersec'
		/// </summary>
		public System.UInt64? PageTableValidationsPersec { get { return ManagementObject["PageTableValidationsPersec"] as System.UInt64?; } set { ManagementObject["PageTableValidationsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PageTableWriteInterceptsPersec'
		/// </summary>
		public System.UInt64? PageTableWriteInterceptsPersec { get { return ManagementObject["PageTableWriteInterceptsPersec"] as System.UInt64?; } set { ManagementObject["PageTableWriteInterceptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PendingInterruptsCost'
		/// </summary>
		public System.UInt64? PendingInterruptsCost { get { return ManagementObject["PendingInterruptsCost"] as System.UInt64?; } set { ManagementObject["PendingInterruptsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'PendingInterruptsPersec'
		/// </summary>
		public System.UInt64? PendingInterruptsPersec { get { return ManagementObject["PendingInterruptsPersec"] as System.UInt64?; } set { ManagementObject["PendingInterruptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'PercentGuestRunTime'
		/// </summary>
		public System.UInt64? PercentGuestRunTime { get { return ManagementObject["PercentGuestRunTime"] as System.UInt64?; } set { ManagementObject["PercentGuestRunTime"] = value; } }

		/// <summary>
		/// Property for WMI property 'PercentHypervisorRunTime'
		/// </summary>
		public System.UInt64? PercentHypervisorRunTime { get { return ManagementObject["PercentHypervisorRunTime"] as System.UInt64?; } set { ManagementObject["PercentHypervisorRunTime"] = value; } }

		/// <summary>
		/// Property for WMI property 'PercentRemoteRunTime'
		/// </summary>
		public System.UInt64? PercentRemoteRunTime { get { return ManagementObject["PercentRemoteRunTime"] as System.UInt64?; } set { ManagementObject["PercentRemoteRunTime"] = value; } }

		/// <summary>
		/// Property for WMI property 'PercentTotalRunTime'
		/// </summary>
		public System.UInt64? PercentTotalRunTime { get { return ManagementObject["PercentTotalRunTime"] as System.UInt64?; } set { ManagementObject["PercentTotalRunTime"] = value; } }

		/// <summary>
		/// Property for WMI property 'ReflectedGuestPageFaultsPersec'
		/// </summary>
		public System.UInt64? ReflectedGuestPageFaultsPersec { get { return ManagementObject["ReflectedGuestPageFaultsPersec"] as System.UInt64?; } set { ManagementObject["ReflectedGuestPageFaultsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'SmallPageTLBFillsPersec'
		/// </summary>
		public System.UInt64? SmallPageTLBFillsPersec { get { return ManagementObject["SmallPageTLBFillsPersec"] as System.UInt64?; } set { ManagementObject["SmallPageTLBFillsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'SyntheticInterruptHypercallsPersec'
		/// </summary>
		public System.UInt64? SyntheticInterruptHypercallsPersec { get { return ManagementObject["SyntheticInterruptHypercallsPersec"] as System.UInt64?; } set { ManagementObject["SyntheticInterruptHypercallsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'SyntheticInterruptsPersec'
		/// </summary>
		public System.UInt64? SyntheticInterruptsPersec { get { return ManagementObject["SyntheticInterruptsPersec"] as System.UInt64?; } set { ManagementObject["SyntheticInterruptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'Timestamp_Object'
		/// </summary>
		public System.UInt64? Timestamp_Object { get { return ManagementObject["Timestamp_Object"] as System.UInt64?; } set { ManagementObject["Timestamp_Object"] = value; } }

		/// <summary>
		/// Property for WMI property 'Timestamp_PerfTime'
		/// </summary>
		public System.UInt64? Timestamp_PerfTime { get { return ManagementObject["Timestamp_PerfTime"] as System.UInt64?; } set { ManagementObject["Timestamp_PerfTime"] = value; } }

		/// <summary>
		/// Property for WMI property 'Timestamp_Sys100NS'
		/// </summary>
		public System.UInt64? Timestamp_Sys100NS { get { return ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; } set { ManagementObject["Timestamp_Sys100NS"] = value; } }

		/// <summary>
		/// Property for WMI property 'TotalInterceptsCost'
		/// </summary>
		public System.UInt64? TotalInterceptsCost { get { return ManagementObject["TotalInterceptsCost"] as System.UInt64?; } set { ManagementObject["TotalInterceptsCost"] = value; } }

		/// <summary>
		/// Property for WMI property 'TotalInterceptsPersec'
		/// </summary>
		public System.UInt64? TotalInterceptsPersec { get { return ManagementObject["TotalInterceptsPersec"] as System.UInt64?; } set { ManagementObject["TotalInterceptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'TotalMessagesPersec'
		/// </summary>
		public System.UInt64? TotalMessagesPersec { get { return ManagementObject["TotalMessagesPersec"] as System.UInt64?; } set { ManagementObject["TotalMessagesPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'VirtualInterruptHypercallsPersec'
		/// </summary>
		public System.UInt64? VirtualInterruptHypercallsPersec { get { return ManagementObject["VirtualInterruptHypercallsPersec"] as System.UInt64?; } set { ManagementObject["VirtualInterruptHypercallsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'VirtualInterruptsPersec'
		/// </summary>
		public System.UInt64? VirtualInterruptsPersec { get { return ManagementObject["VirtualInterruptsPersec"] as System.UInt64?; } set { ManagementObject["VirtualInterruptsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'VirtualMMUHypercallsPersec'
		/// </summary>
		public System.UInt64? VirtualMMUHypercallsPersec { get { return ManagementObject["VirtualMMUHypercallsPersec"] as System.UInt64?; } set { ManagementObject["VirtualMMUHypercallsPersec"] = value; } }

		/// <summary>
		/// Property for WMI property 'VirtualProcessorHypercallsPersec'
		/// </summary>
		public System.UInt64? VirtualProcessorHypercallsPersec { get { return ManagementObject["VirtualProcessorHypercallsPersec"] as System.UInt64?; } set { ManagementObject["VirtualProcessorHypercallsPersec"] = value; } }

		#endregion

		#region constructor

		public Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor(System.Management.ManagementObject obj)
		{
			ManagementObject = obj;
		}

		/// <summary>
		/// Enumerates all instances of the WMI class 'Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor'
		/// </summary>
		/// <param name="computerName">The target computer</param>
		/// <param name="filter">Available filter properties:  AddressDomainFlushesPersec, AddressSpaceEvictionsPersec, AddressSpaceFlushesPersec, AddressSpaceSwitchesPersec, APICEOIAccessesPersec, APICIPIsSentPersec, APICMMIOAccessesPersec, APICSelfIPIsSentPersec, APICTPRAccessesPersec, Caption, ControlRegisterAccessesCost, ControlRegisterAccessesPersec, CPUIDInstructionsCost, CPUIDInstructionsPersec, CPUWaitTimePerDispatch, DebugRegisterAccessesCost, DebugRegisterAccessesPersec, Description, EmulatedInstructionsCost, EmulatedInstructionsPersec, ExternalInterruptsCost, ExternalInterruptsPersec, Frequency_Object, Frequency_PerfTime, Frequency_Sys100NS, GlobalGVARangeFlushesPersec, GPASpaceHypercallsPersec, GuestPageTableMapsPersec, HardwareInterruptsPersec, HLTInstructionsCost, HLTInstructionsPersec, HypercallsCost, HypercallsPersec, IOInstructionsCost, IOInstructionsPersec, IOInterceptMessagesPersec, LargePageTLBFillsPersec, LocalFlushedGVARangesPersec, LogicalProcessorDispatchesPersec, LogicalProcessorHypercallsPersec, LogicalProcessorMigrationsPersec, LongSpinWaitHypercallsPersec, MemoryInterceptMessagesPersec, MSRAccessesCost, MSRAccessesPersec, MWAITInstructionsCost, MWAITInstructionsPersec, Name, NestedPageFaultInterceptsCost, NestedPageFaultInterceptsPersec, OtherHypercallsPersec, OtherInterceptsCost, OtherInterceptsPersec, OtherMessagesPersec, PageFaultInterceptsCost, PageFaultInterceptsPersec, PageInvalidationsCost, PageInvalidationsPersec, PageTableAllocationsPersec, PageTableEvictionsPersec, PageTableReclamationsPersec, PageTableResetsPersec, PageTableValidationsPersec, PageTableWriteInterceptsPersec, PendingInterruptsCost, PendingInterruptsPersec, PercentGuestRunTime, PercentHypervisorRunTime, PercentRemoteRunTime, PercentTotalRunTime, ReflectedGuestPageFaultsPersec, SmallPageTLBFillsPersec, SyntheticInterruptHypercallsPersec, SyntheticInterruptsPersec, Timestamp_Object, Timestamp_PerfTime, Timestamp_Sys100NS, TotalInterceptsCost, TotalInterceptsPersec, TotalMessagesPersec, VirtualInterruptHypercallsPersec, VirtualInterruptsPersec, VirtualMMUHypercallsPersec, VirtualProcessorHypercallsPersec</param>
		/// <returns>A collection of 'Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor' instances</returns>
		public static IList<Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var result = new List<Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor>();

			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();

			string wmiQuery = "select * from Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor";
			if (!string.IsNullOrEmpty(filter)) { wmiQuery = wmiQuery + @" where " + filter; }

			var query = new System.Management.ObjectQuery(wmiQuery);

			using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

				using (var data = searcher.Get())
				{
					foreach (ManagementObject record in data)
					{
						result.Add(new Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor(record));
					}
				}
			}

			return result;
		}

		#endregion

	}

}
