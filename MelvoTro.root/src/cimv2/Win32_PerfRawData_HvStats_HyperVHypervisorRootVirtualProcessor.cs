/*
 * Wraps one WMI performance-counter instance of the root virtual processor class and loads every
 * such instance from a local or remote machine. GetInstances connects a scope to root\cimv2, runs
 * a WQL select with an optional where clause, and wraps each returned ManagementObject in a new
 * object of this class. Every property then reads or writes one named value through that single
 * shared ManagementObject, so the wrapper keeps no state beyond that reference. Reads return the
 * raw values captured when the query ran, and writes change only the in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Each property is a typed view over one entry of ManagementObject's property collection,
    /// looked up by its exact name on every access. Nothing is cached, and this class never
    /// refreshes the underlying object, so repeated reads return the same snapshot values until
    /// ManagementObject is replaced.
    /// </summary>
    public class Win32_PerfRawData_HvStats_HyperVHypervisorRootVirtualProcessor
    {
        /// <summary>
        /// Backing object for every property below. The constructor stores it without a null check,
        /// so a null here makes every getter and setter throw NullReferenceException on first use.
        /// Assigning a different object repoints all properties at that instance at once.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// All numeric properties follow this pattern. The indexer returns the boxed value, and the
        /// 'as UInt64?' cast yields null both when WMI holds no value and when the boxed value has
        /// another type, so a null result does not tell those two cases apart.
        /// </summary>
        public System.UInt64? AddressDomainFlushesPersec 
        {
            get { return this.ManagementObject["AddressDomainFlushesPersec"] as System.UInt64?; }
            // Setting boxes the value into the local property collection, and assigning null
            // clears it. Nothing in this class commits the change back to WMI, and a new
            // GetInstances call returns fresh values that ignore it.
            set { this.ManagementObject["AddressDomainFlushesPersec"] = value; }
        }
        public System.UInt64? AddressSpaceEvictionsPersec 
        {
            get { return this.ManagementObject["AddressSpaceEvictionsPersec"] as System.UInt64?; }
            set { this.ManagementObject["AddressSpaceEvictionsPersec"] = value; }
        }
        public System.UInt64? AddressSpaceFlushesPersec 
        {
            get { return this.ManagementObject["AddressSpaceFlushesPersec"] as System.UInt64?; }
            set { this.ManagementObject["AddressSpaceFlushesPersec"] = value; }
        }
        /// <summary>
        /// Like every Persec property, this holds the raw cumulative count, not a rate. A
        /// per-second figure needs two samples plus the PerfTime timestamp and frequency. For
        /// example, a rise from 1000 to 1500 while Timestamp_PerfTime rises by 20,000,000 at a
        /// Frequency_PerfTime of 10,000,000 is 500 events over 2 seconds, or 250 per second.
        /// </summary>
        public System.UInt64? AddressSpaceSwitchesPersec 
        {
            get { return this.ManagementObject["AddressSpaceSwitchesPersec"] as System.UInt64?; }
            set { this.ManagementObject["AddressSpaceSwitchesPersec"] = value; }
        }
        public System.UInt64? APICEOIAccessesPersec 
        {
            get { return this.ManagementObject["APICEOIAccessesPersec"] as System.UInt64?; }
            set { this.ManagementObject["APICEOIAccessesPersec"] = value; }
        }
        public System.UInt64? APICIPIsSentPersec 
        {
            get { return this.ManagementObject["APICIPIsSentPersec"] as System.UInt64?; }
            set { this.ManagementObject["APICIPIsSentPersec"] = value; }
        }
        public System.UInt64? APICMMIOAccessesPersec 
        {
            get { return this.ManagementObject["APICMMIOAccessesPersec"] as System.UInt64?; }
            set { this.ManagementObject["APICMMIOAccessesPersec"] = value; }
        }
        public System.UInt64? APICSelfIPIsSentPersec 
        {
            get { return this.ManagementObject["APICSelfIPIsSentPersec"] as System.UInt64?; }
            set { this.ManagementObject["APICSelfIPIsSentPersec"] = value; }
        }
        public System.UInt64? APICTPRAccessesPersec 
        {
            get { return this.ManagementObject["APICTPRAccessesPersec"] as System.UInt64?; }
            set { this.ManagementObject["APICTPRAccessesPersec"] = value; }
        }
        /// <summary>
        /// String properties use 'as string', so a missing value and a value of another type both
        /// come back as null instead of throwing. Callers formatting Caption, Description or Name
        /// must allow for null.
        /// </summary>
        public System.String Caption 
        {
            get { return this.ManagementObject["Caption"] as System.String; }
            set { this.ManagementObject["Caption"] = value; }
        }
        /// <summary>
        /// Each Cost value pairs with the _Base property that follows it. The usual reading divides
        /// the change in Cost between two samples by the change in its _Base. For example, a Cost
        /// rise of 9000 over a _Base rise of 30 gives 300 per counted event.
        /// </summary>
        public System.UInt64? ControlRegisterAccessesCost 
        {
            get { return this.ManagementObject["ControlRegisterAccessesCost"] as System.UInt64?; }
            set { this.ManagementObject["ControlRegisterAccessesCost"] = value; }
        }
        /// <summary>
        /// Denominator for the Cost value above. When it is unchanged between two samples, its
        /// delta is zero and the quotient is undefined, so a caller dividing by the delta must
        /// handle zero first.
        /// </summary>
        public System.UInt64? ControlRegisterAccessesCost_Base 
        {
            get { return this.ManagementObject["ControlRegisterAccessesCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["ControlRegisterAccessesCost_Base"] = value; }
        }
        public System.UInt64? ControlRegisterAccessesPersec 
        {
            get { return this.ManagementObject["ControlRegisterAccessesPersec"] as System.UInt64?; }
            set { this.ManagementObject["ControlRegisterAccessesPersec"] = value; }
        }
        /// <summary>
        /// This is the same Cost, _Base and Persec trio as the control register counters. The three
        /// are separate reads from one snapshot, so they stay consistent only while
        /// ManagementObject is not swapped between the reads.
        /// </summary>
        public System.UInt64? CPUIDInstructionsCost 
        {
            get { return this.ManagementObject["CPUIDInstructionsCost"] as System.UInt64?; }
            set { this.ManagementObject["CPUIDInstructionsCost"] = value; }
        }
        public System.UInt64? CPUIDInstructionsCost_Base 
        {
            get { return this.ManagementObject["CPUIDInstructionsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["CPUIDInstructionsCost_Base"] = value; }
        }
        public System.UInt64? CPUIDInstructionsPersec 
        {
            get { return this.ManagementObject["CPUIDInstructionsPersec"] as System.UInt64?; }
            set { this.ManagementObject["CPUIDInstructionsPersec"] = value; }
        }
        /// <summary>
        /// This is a numerator with a matching _Base below rather than a per-second count. An
        /// average per dispatch comes from the ratio of its delta to the _Base delta across two
        /// samples, not from this value alone.
        /// </summary>
        public System.UInt64? CPUWaitTimePerDispatch 
        {
            get { return this.ManagementObject["CPUWaitTimePerDispatch"] as System.UInt64?; }
            set { this.ManagementObject["CPUWaitTimePerDispatch"] = value; }
        }
        /// <summary>
        /// Read this from the same sample as CPUWaitTimePerDispatch. Mixing a base from one
        /// GetInstances call with a numerator from another gives a meaningless ratio.
        /// </summary>
        public System.UInt64? CPUWaitTimePerDispatch_Base 
        {
            get { return this.ManagementObject["CPUWaitTimePerDispatch_Base"] as System.UInt64?; }
            set { this.ManagementObject["CPUWaitTimePerDispatch_Base"] = value; }
        }
        public System.UInt64? DebugRegisterAccessesCost 
        {
            get { return this.ManagementObject["DebugRegisterAccessesCost"] as System.UInt64?; }
            set { this.ManagementObject["DebugRegisterAccessesCost"] = value; }
        }
        public System.UInt64? DebugRegisterAccessesCost_Base 
        {
            get { return this.ManagementObject["DebugRegisterAccessesCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["DebugRegisterAccessesCost_Base"] = value; }
        }
        public System.UInt64? DebugRegisterAccessesPersec 
        {
            get { return this.ManagementObject["DebugRegisterAccessesPersec"] as System.UInt64?; }
            set { this.ManagementObject["DebugRegisterAccessesPersec"] = value; }
        }
        /// <summary>
        /// Like Caption, this comes back as null when WMI has no string for it. The setter accepts
        /// any string, including null, and changes only the local copy.
        /// </summary>
        public System.String Description 
        {
            get { return this.ManagementObject["Description"] as System.String; }
            set { this.ManagementObject["Description"] = value; }
        }
        public System.UInt64? EmulatedInstructionsCost 
        {
            get { return this.ManagementObject["EmulatedInstructionsCost"] as System.UInt64?; }
            set { this.ManagementObject["EmulatedInstructionsCost"] = value; }
        }
        public System.UInt64? EmulatedInstructionsCost_Base 
        {
            get { return this.ManagementObject["EmulatedInstructionsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["EmulatedInstructionsCost_Base"] = value; }
        }
        public System.UInt64? EmulatedInstructionsPersec 
        {
            get { return this.ManagementObject["EmulatedInstructionsPersec"] as System.UInt64?; }
            set { this.ManagementObject["EmulatedInstructionsPersec"] = value; }
        }
        public System.UInt64? ExternalInterruptsCost 
        {
            get { return this.ManagementObject["ExternalInterruptsCost"] as System.UInt64?; }
            set { this.ManagementObject["ExternalInterruptsCost"] = value; }
        }
        public System.UInt64? ExternalInterruptsCost_Base 
        {
            get { return this.ManagementObject["ExternalInterruptsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["ExternalInterruptsCost_Base"] = value; }
        }
        public System.UInt64? ExternalInterruptsPersec 
        {
            get { return this.ManagementObject["ExternalInterruptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["ExternalInterruptsPersec"] = value; }
        }
        /// <summary>
        /// Ticks per second for Timestamp_Object. Each Frequency property is meant to scale the
        /// Timestamp property with the same suffix, so the units of a pair must match before
        /// dividing.
        /// </summary>
        public System.UInt64? Frequency_Object 
        {
            get { return this.ManagementObject["Frequency_Object"] as System.UInt64?; }
            set { this.ManagementObject["Frequency_Object"] = value; }
        }
        /// <summary>
        /// Ticks per second of Timestamp_PerfTime. It turns a timestamp delta into seconds: a delta
        /// of 30,000,000 at a frequency of 10,000,000 is 3 seconds. A null or zero here leaves
        /// every Persec rate uncomputable.
        /// </summary>
        public System.UInt64? Frequency_PerfTime 
        {
            get { return this.ManagementObject["Frequency_PerfTime"] as System.UInt64?; }
            set { this.ManagementObject["Frequency_PerfTime"] = value; }
        }
        /// <summary>
        /// Ticks per second for Timestamp_Sys100NS. Read it as it stands rather than assuming a
        /// fixed value, because the rate arithmetic must use the same figure the sample reports.
        /// </summary>
        public System.UInt64? Frequency_Sys100NS 
        {
            get { return this.ManagementObject["Frequency_Sys100NS"] as System.UInt64?; }
            set { this.ManagementObject["Frequency_Sys100NS"] = value; }
        }
        public System.UInt64? GlobalGVARangeFlushesPersec 
        {
            get { return this.ManagementObject["GlobalGVARangeFlushesPersec"] as System.UInt64?; }
            set { this.ManagementObject["GlobalGVARangeFlushesPersec"] = value; }
        }
        public System.UInt64? GPASpaceHypercallsPersec 
        {
            get { return this.ManagementObject["GPASpaceHypercallsPersec"] as System.UInt64?; }
            set { this.ManagementObject["GPASpaceHypercallsPersec"] = value; }
        }
        public System.UInt64? GuestPageTableMapsPersec 
        {
            get { return this.ManagementObject["GuestPageTableMapsPersec"] as System.UInt64?; }
            set { this.ManagementObject["GuestPageTableMapsPersec"] = value; }
        }
        public System.UInt64? HardwareInterruptsPersec 
        {
            get { return this.ManagementObject["HardwareInterruptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["HardwareInterruptsPersec"] = value; }
        }
        public System.UInt64? HLTInstructionsCost 
        {
            get { return this.ManagementObject["HLTInstructionsCost"] as System.UInt64?; }
            set { this.ManagementObject["HLTInstructionsCost"] = value; }
        }
        public System.UInt64? HLTInstructionsCost_Base 
        {
            get { return this.ManagementObject["HLTInstructionsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["HLTInstructionsCost_Base"] = value; }
        }
        public System.UInt64? HLTInstructionsPersec 
        {
            get { return this.ManagementObject["HLTInstructionsPersec"] as System.UInt64?; }
            set { this.ManagementObject["HLTInstructionsPersec"] = value; }
        }
        public System.UInt64? HypercallsCost 
        {
            get { return this.ManagementObject["HypercallsCost"] as System.UInt64?; }
            set { this.ManagementObject["HypercallsCost"] = value; }
        }
        public System.UInt64? HypercallsCost_Base 
        {
            get { return this.ManagementObject["HypercallsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["HypercallsCost_Base"] = value; }
        }
        public System.UInt64? HypercallsPersec 
        {
            get { return this.ManagementObject["HypercallsPersec"] as System.UInt64?; }
            set { this.ManagementObject["HypercallsPersec"] = value; }
        }
        public System.UInt64? IOInstructionsCost 
        {
            get { return this.ManagementObject["IOInstructionsCost"] as System.UInt64?; }
            set { this.ManagementObject["IOInstructionsCost"] = value; }
        }
        public System.UInt64? IOInstructionsCost_Base 
        {
            get { return this.ManagementObject["IOInstructionsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["IOInstructionsCost_Base"] = value; }
        }
        public System.UInt64? IOInstructionsPersec 
        {
            get { return this.ManagementObject["IOInstructionsPersec"] as System.UInt64?; }
            set { this.ManagementObject["IOInstructionsPersec"] = value; }
        }
        public System.UInt64? IOInterceptMessagesPersec 
        {
            get { return this.ManagementObject["IOInterceptMessagesPersec"] as System.UInt64?; }
            set { this.ManagementObject["IOInterceptMessagesPersec"] = value; }
        }
        public System.UInt64? LargePageTLBFillsPersec 
        {
            get { return this.ManagementObject["LargePageTLBFillsPersec"] as System.UInt64?; }
            set { this.ManagementObject["LargePageTLBFillsPersec"] = value; }
        }
        public System.UInt64? LocalFlushedGVARangesPersec 
        {
            get { return this.ManagementObject["LocalFlushedGVARangesPersec"] as System.UInt64?; }
            set { this.ManagementObject["LocalFlushedGVARangesPersec"] = value; }
        }
        public System.UInt64? LogicalProcessorDispatchesPersec 
        {
            get { return this.ManagementObject["LogicalProcessorDispatchesPersec"] as System.UInt64?; }
            set { this.ManagementObject["LogicalProcessorDispatchesPersec"] = value; }
        }
        public System.UInt64? LogicalProcessorHypercallsPersec 
        {
            get { return this.ManagementObject["LogicalProcessorHypercallsPersec"] as System.UInt64?; }
            set { this.ManagementObject["LogicalProcessorHypercallsPersec"] = value; }
        }
        public System.UInt64? LogicalProcessorMigrationsPersec 
        {
            get { return this.ManagementObject["LogicalProcessorMigrationsPersec"] as System.UInt64?; }
            set { this.ManagementObject["LogicalProcessorMigrationsPersec"] = value; }
        }
        public System.UInt64? LongSpinWaitHypercallsPersec 
        {
            get { return this.ManagementObject["LongSpinWaitHypercallsPersec"] as System.UInt64?; }
            set { this.ManagementObject["LongSpinWaitHypercallsPersec"] = value; }
        }
        public System.UInt64? MemoryInterceptMessagesPersec 
        {
            get { return this.ManagementObject["MemoryInterceptMessagesPersec"] as System.UInt64?; }
            set { this.ManagementObject["MemoryInterceptMessagesPersec"] = value; }
        }
        public System.UInt64? MSRAccessesCost 
        {
            get { return this.ManagementObject["MSRAccessesCost"] as System.UInt64?; }
            set { this.ManagementObject["MSRAccessesCost"] = value; }
        }
        public System.UInt64? MSRAccessesCost_Base 
        {
            get { return this.ManagementObject["MSRAccessesCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["MSRAccessesCost_Base"] = value; }
        }
        public System.UInt64? MSRAccessesPersec 
        {
            get { return this.ManagementObject["MSRAccessesPersec"] as System.UInt64?; }
            set { this.ManagementObject["MSRAccessesPersec"] = value; }
        }
        public System.UInt64? MWAITInstructionsCost 
        {
            get { return this.ManagementObject["MWAITInstructionsCost"] as System.UInt64?; }
            set { this.ManagementObject["MWAITInstructionsCost"] = value; }
        }
        public System.UInt64? MWAITInstructionsCost_Base 
        {
            get { return this.ManagementObject["MWAITInstructionsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["MWAITInstructionsCost_Base"] = value; }
        }
        public System.UInt64? MWAITInstructionsPersec 
        {
            get { return this.ManagementObject["MWAITInstructionsPersec"] as System.UInt64?; }
            set { this.ManagementObject["MWAITInstructionsPersec"] = value; }
        }
        /// <summary>
        /// This string distinguishes the instances that GetInstances returns. It is the usual
        /// column to match in the filter argument, for example filter "Name = 'x'", when only one
        /// instance is wanted.
        /// </summary>
        public System.String Name 
        {
            get { return this.ManagementObject["Name"] as System.String; }
            set { this.ManagementObject["Name"] = value; }
        }
        public System.UInt64? NestedPageFaultInterceptsCost 
        {
            get { return this.ManagementObject["NestedPageFaultInterceptsCost"] as System.UInt64?; }
            set { this.ManagementObject["NestedPageFaultInterceptsCost"] = value; }
        }
        public System.UInt64? NestedPageFaultInterceptsCost_Base 
        {
            get { return this.ManagementObject["NestedPageFaultInterceptsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["NestedPageFaultInterceptsCost_Base"] = value; }
        }
        public System.UInt64? NestedPageFaultInterceptsPersec 
        {
            get { return this.ManagementObject["NestedPageFaultInterceptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["NestedPageFaultInterceptsPersec"] = value; }
        }
        public System.UInt64? OtherHypercallsPersec 
        {
            get { return this.ManagementObject["OtherHypercallsPersec"] as System.UInt64?; }
            set { this.ManagementObject["OtherHypercallsPersec"] = value; }
        }
        public System.UInt64? OtherInterceptsCost 
        {
            get { return this.ManagementObject["OtherInterceptsCost"] as System.UInt64?; }
            set { this.ManagementObject["OtherInterceptsCost"] = value; }
        }
        public System.UInt64? OtherInterceptsCost_Base 
        {
            get { return this.ManagementObject["OtherInterceptsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["OtherInterceptsCost_Base"] = value; }
        }
        public System.UInt64? OtherInterceptsPersec 
        {
            get { return this.ManagementObject["OtherInterceptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["OtherInterceptsPersec"] = value; }
        }
        public System.UInt64? OtherMessagesPersec 
        {
            get { return this.ManagementObject["OtherMessagesPersec"] as System.UInt64?; }
            set { this.ManagementObject["OtherMessagesPersec"] = value; }
        }
        public System.UInt64? PageFaultInterceptsCost 
        {
            get { return this.ManagementObject["PageFaultInterceptsCost"] as System.UInt64?; }
            set { this.ManagementObject["PageFaultInterceptsCost"] = value; }
        }
        public System.UInt64? PageFaultInterceptsCost_Base 
        {
            get { return this.ManagementObject["PageFaultInterceptsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["PageFaultInterceptsCost_Base"] = value; }
        }
        public System.UInt64? PageFaultInterceptsPersec 
        {
            get { return this.ManagementObject["PageFaultInterceptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["PageFaultInterceptsPersec"] = value; }
        }
        public System.UInt64? PageInvalidationsCost 
        {
            get { return this.ManagementObject["PageInvalidationsCost"] as System.UInt64?; }
            set { this.ManagementObject["PageInvalidationsCost"] = value; }
        }
        public System.UInt64? PageInvalidationsCost_Base 
        {
            get { return this.ManagementObject["PageInvalidationsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["PageInvalidationsCost_Base"] = value; }
        }
        public System.UInt64? PageInvalidationsPersec 
        {
            get { return this.ManagementObject["PageInvalidationsPersec"] as System.UInt64?; }
            set { this.ManagementObject["PageInvalidationsPersec"] = value; }
        }
        public System.UInt64? PageTableAllocationsPersec 
        {
            get { return this.ManagementObject["PageTableAllocationsPersec"] as System.UInt64?; }
            set { this.ManagementObject["PageTableAllocationsPersec"] = value; }
        }
        public System.UInt64? PageTableEvictionsPersec 
        {
            get { return this.ManagementObject["PageTableEvictionsPersec"] as System.UInt64?; }
            set { this.ManagementObject["PageTableEvictionsPersec"] = value; }
        }
        public System.UInt64? PageTableReclamationsPersec 
        {
            get { return this.ManagementObject["PageTableReclamationsPersec"] as System.UInt64?; }
            set { this.ManagementObject["PageTableReclamationsPersec"] = value; }
        }
        public System.UInt64? PageTableResetsPersec 
        {
            get { return this.ManagementObject["PageTableResetsPersec"] as System.UInt64?; }
            set { this.ManagementObject["PageTableResetsPersec"] = value; }
        }
        public System.UInt64? PageTableValidationsPersec 
        {
            get { return this.ManagementObject["PageTableValidationsPersec"] as System.UInt64?; }
            set { this.ManagementObject["PageTableValidationsPersec"] = value; }
        }
        public System.UInt64? PageTableWriteInterceptsPersec 
        {
            get { return this.ManagementObject["PageTableWriteInterceptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["PageTableWriteInterceptsPersec"] = value; }
        }
        public System.UInt64? PendingInterruptsCost 
        {
            get { return this.ManagementObject["PendingInterruptsCost"] as System.UInt64?; }
            set { this.ManagementObject["PendingInterruptsCost"] = value; }
        }
        public System.UInt64? PendingInterruptsCost_Base 
        {
            get { return this.ManagementObject["PendingInterruptsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["PendingInterruptsCost_Base"] = value; }
        }
        public System.UInt64? PendingInterruptsPersec 
        {
            get { return this.ManagementObject["PendingInterruptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["PendingInterruptsPersec"] = value; }
        }
        /// <summary>
        /// Percent counters pair with a _Base. A percentage is the numerator delta over the base
        /// delta, times 100: a rise of 30 against a base rise of 120 gives 25 percent. The raw
        /// value on its own is not a percentage.
        /// </summary>
        public System.UInt64? PercentGuestRunTime 
        {
            get { return this.ManagementObject["PercentGuestRunTime"] as System.UInt64?; }
            set { this.ManagementObject["PercentGuestRunTime"] = value; }
        }
        /// <summary>
        /// Denominator for PercentGuestRunTime. A zero delta between samples leaves the percentage
        /// undefined rather than zero, so callers need a guard before dividing.
        /// </summary>
        public System.UInt64? PercentGuestRunTime_Base 
        {
            get { return this.ManagementObject["PercentGuestRunTime_Base"] as System.UInt64?; }
            set { this.ManagementObject["PercentGuestRunTime_Base"] = value; }
        }
        public System.UInt64? PercentHypervisorRunTime 
        {
            get { return this.ManagementObject["PercentHypervisorRunTime"] as System.UInt64?; }
            set { this.ManagementObject["PercentHypervisorRunTime"] = value; }
        }
        public System.UInt64? PercentHypervisorRunTime_Base 
        {
            get { return this.ManagementObject["PercentHypervisorRunTime_Base"] as System.UInt64?; }
            set { this.ManagementObject["PercentHypervisorRunTime_Base"] = value; }
        }
        public System.UInt64? PercentRemoteRunTime 
        {
            get { return this.ManagementObject["PercentRemoteRunTime"] as System.UInt64?; }
            set { this.ManagementObject["PercentRemoteRunTime"] = value; }
        }
        public System.UInt64? PercentRemoteRunTime_Base 
        {
            get { return this.ManagementObject["PercentRemoteRunTime_Base"] as System.UInt64?; }
            set { this.ManagementObject["PercentRemoteRunTime_Base"] = value; }
        }
        /// <summary>
        /// Computed from its _Base the same way as the other Percent counters. This wrapper derives
        /// no percentages itself; it only exposes the two raw values.
        /// </summary>
        public System.UInt64? PercentTotalRunTime 
        {
            get { return this.ManagementObject["PercentTotalRunTime"] as System.UInt64?; }
            set { this.ManagementObject["PercentTotalRunTime"] = value; }
        }
        public System.UInt64? PercentTotalRunTime_Base 
        {
            get { return this.ManagementObject["PercentTotalRunTime_Base"] as System.UInt64?; }
            set { this.ManagementObject["PercentTotalRunTime_Base"] = value; }
        }
        public System.UInt64? ReflectedGuestPageFaultsPersec 
        {
            get { return this.ManagementObject["ReflectedGuestPageFaultsPersec"] as System.UInt64?; }
            set { this.ManagementObject["ReflectedGuestPageFaultsPersec"] = value; }
        }
        public System.UInt64? SmallPageTLBFillsPersec 
        {
            get { return this.ManagementObject["SmallPageTLBFillsPersec"] as System.UInt64?; }
            set { this.ManagementObject["SmallPageTLBFillsPersec"] = value; }
        }
        public System.UInt64? SyntheticInterruptHypercallsPersec 
        {
            get { return this.ManagementObject["SyntheticInterruptHypercallsPersec"] as System.UInt64?; }
            set { this.ManagementObject["SyntheticInterruptHypercallsPersec"] = value; }
        }
        public System.UInt64? SyntheticInterruptsPersec 
        {
            get { return this.ManagementObject["SyntheticInterruptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["SyntheticInterruptsPersec"] = value; }
        }
        /// <summary>
        /// Sample time in the units given by Frequency_Object. Only its difference between two
        /// samples matters, and the ratio is meaningful only when both samples carry it.
        /// </summary>
        public System.UInt64? Timestamp_Object 
        {
            get { return this.ManagementObject["Timestamp_Object"] as System.UInt64?; }
            set { this.ManagementObject["Timestamp_Object"] = value; }
        }
        /// <summary>
        /// Sample time that the Persec counters are measured against. Subtracting two readings and
        /// dividing by Frequency_PerfTime gives the seconds elapsed: readings of 50,000,000 and
        /// 80,000,000 at 10,000,000 per second are 3 seconds apart.
        /// </summary>
        public System.UInt64? Timestamp_PerfTime 
        {
            get { return this.ManagementObject["Timestamp_PerfTime"] as System.UInt64?; }
            set { this.ManagementObject["Timestamp_PerfTime"] = value; }
        }
        /// <summary>
        /// A timestamp in the units of Frequency_Sys100NS. Pair it with that frequency, never with
        /// Frequency_PerfTime, when turning a delta into elapsed time.
        /// </summary>
        public System.UInt64? Timestamp_Sys100NS 
        {
            get { return this.ManagementObject["Timestamp_Sys100NS"] as System.UInt64?; }
            set { this.ManagementObject["Timestamp_Sys100NS"] = value; }
        }
        /// <summary>
        /// Cost value for all intercepts together, with its own _Base below. It is a separate raw
        /// value, so it need not equal the sum of the individual intercept Cost values read here.
        /// </summary>
        public System.UInt64? TotalInterceptsCost 
        {
            get { return this.ManagementObject["TotalInterceptsCost"] as System.UInt64?; }
            set { this.ManagementObject["TotalInterceptsCost"] = value; }
        }
        public System.UInt64? TotalInterceptsCost_Base 
        {
            get { return this.ManagementObject["TotalInterceptsCost_Base"] as System.UInt64?; }
            set { this.ManagementObject["TotalInterceptsCost_Base"] = value; }
        }
        public System.UInt64? TotalInterceptsPersec 
        {
            get { return this.ManagementObject["TotalInterceptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["TotalInterceptsPersec"] = value; }
        }
        /// <summary>
        /// Like the other Persec values, this is a running count. A decrease between two samples
        /// means the counters were reset or the instance changed, and a delta taken across that
        /// point is not a valid rate.
        /// </summary>
        public System.UInt64? TotalMessagesPersec 
        {
            get { return this.ManagementObject["TotalMessagesPersec"] as System.UInt64?; }
            set { this.ManagementObject["TotalMessagesPersec"] = value; }
        }
        public System.UInt64? VirtualInterruptHypercallsPersec 
        {
            get { return this.ManagementObject["VirtualInterruptHypercallsPersec"] as System.UInt64?; }
            set { this.ManagementObject["VirtualInterruptHypercallsPersec"] = value; }
        }
        public System.UInt64? VirtualInterruptsPersec 
        {
            get { return this.ManagementObject["VirtualInterruptsPersec"] as System.UInt64?; }
            set { this.ManagementObject["VirtualInterruptsPersec"] = value; }
        }
        public System.UInt64? VirtualMMUHypercallsPersec 
        {
            get { return this.ManagementObject["VirtualMMUHypercallsPersec"] as System.UInt64?; }
            set { this.ManagementObject["VirtualMMUHypercallsPersec"] = value; }
        }
        public System.UInt64? VirtualProcessorHypercallsPersec 
        {
            get { return this.ManagementObject["VirtualProcessorHypercallsPersec"] as System.UInt64?; }
            set { this.ManagementObject["VirtualProcessorHypercallsPersec"] = value; }
        }

        /// <summary>
        /// Stores the given object as it is, with no check of its WMI class. Wrapping an object of
        /// another class still succeeds, and properties that class lacks fail only when they are
        /// read or written.
        /// </summary>
        public Win32_PerfRawData_HvStats_HyperVHypervisorRootVirtualProcessor(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Returns one wrapper per instance matching the optional WQL filter on the given machine.
        /// With the defaults it queries the local machine, uses no where clause and sets a
        /// 20-minute timeout. An empty result gives an empty list, not null.
        /// </summary>
        public static IList<Win32_PerfRawData_HvStats_HyperVHypervisorRootVirtualProcessor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<Win32_PerfRawData_HvStats_HyperVHypervisorRootVirtualProcessor>();
            // The path is built from computerName, so "." gives \\.\root\cimv2, the local
            // namespace, and a host name gives that machine's namespace. No ConnectionOptions are
            // supplied, so the connection runs under the caller's current identity.
            var scope = new System.Management.ManagementScope(string.Format("\\\\{0}\\root\\cimv2", computerName));
            // Connecting explicitly makes an unreachable host or a refused login throw here,
            // before any query is built or any list entry is added. The caller then gets either an
            // exception or a complete list.
            scope.Connect();

            // Selecting all columns gives every property above a value slot in each returned
            // object, so no accessor falls back to a column that was never fetched.
            var q = "select * from Win32_PerfRawData_HvStats_HyperVHypervisorRootVirtualProcessor";
            // The filter is appended verbatim after " where ". For example, "Name = 'x'" yields
            // "select * from Win32_PerfRawData_HvStats_HyperVHypervisorRootVirtualProcessor where
            // Name = 'x'". A null or empty filter skips the clause entirely, and malformed filter
            // text makes the query fail when it runs.
            if (!string.IsNullOrEmpty(filter))
                q = q + " where " + filter;
            var query = new System.Management.ObjectQuery(q);
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so
                // the default 20 means 20 minutes and 1 means one minute. This governs the search
                // only; Connect above has already run under the scope's own settings.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Get runs the query, and the using block disposes the collection once the loop
                // finishes. The ManagementObject items already handed to wrappers stay referenced
                // by the list.
                using (var results = searcher.Get())
                {
                    // Each result is cast to ManagementObject by the foreach. Items are added in
                    // the order WMI enumerates them, which this code does not sort.
                    foreach (System.Management.ManagementObject item in results)
                    {
                        list.Add(new Win32_PerfRawData_HvStats_HyperVHypervisorRootVirtualProcessor(item));
                    }
                }
            }
            // The list is returned as a mutable IList, so callers may add or remove wrappers
            // without affecting WMI. Each entry carries the values sampled by this one query.
            return list;
        }
    }

}
