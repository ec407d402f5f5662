/*
 * Wraps rows of the WMI class Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor in the
 * root\cimv2 namespace as typed C# objects. The static GetInstances runs a WQL select through a
 * ManagementScope and passes each returned ManagementObject to the constructor. Every property
 * then reads or writes that one shared ManagementObject using a fixed property-name string.
 * Numeric getters convert with as UInt64?, so missing or differently typed values come back as
 * null; the three string getters use a hard cast instead. The values are raw counters from one
 * sample, so rates and percentages need two samples and arithmetic done by the caller.
 */
namespace MelvoTro.root.cimv2
{
using System;
using System.ComponentModel;
using System.Management;
    
    /// <summary>
    /// Each instance is a thin view over one ManagementObject and holds no other state. Two
    /// wrappers built on the same object see each other's writes. Nothing is cached or re-fetched
    /// here: a read returns whatever the ManagementObject held when it was retrieved or last set.
    /// </summary>
    public class Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor
    {
        
        /// <summary>
        /// This is the backing object for every property. It is public and settable, so replacing
        /// it retargets all later reads and writes. If it is null, any property access throws
        /// NullReferenceException before the indexer is reached.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// This getter, like every UInt64? counter below, relies on the ManagementBaseObject
        /// indexer. That indexer throws ManagementException when the class has no property of that
        /// name, so a misspelled key fails at read time rather than returning null.
        /// </summary>
        public UInt64? AddressDomainFlushesPersec
        {
            get
            {
                // as UInt64? yields null both when the WMI value is null and when the boxed value
                // has another type. A boxed UInt32, for example, is not widened; it becomes null.
                return ManagementObject["AddressDomainFlushesPersec"] as UInt64?;
            }
            set
            {
                // Writing changes only this in-memory ManagementObject. No Put is issued here, so
                // nothing reaches the provider. A null nullable is stored as a null property
                // value.
                ManagementObject["AddressDomainFlushesPersec"] = value;
            }
        }
        
        /// <summary>
        /// Properties ending in Persec hold raw cumulative counts, not rates. A per-second figure
        /// needs two samples: (N2 - N1) / ((T2 - T1) / F), using a Timestamp_ property and its
        /// matching Frequency_ property. Example: N1 = 1000, N2 = 4000, T2 - T1 = 20,000,000 and F
        /// = 10,000,000 give 3000 / 2 = 1500 per second.
        /// </summary>
        public UInt64? AddressSpaceEvictionsPersec
        {
            get
            {
                return ManagementObject["AddressSpaceEvictionsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["AddressSpaceEvictionsPersec"] = value;
            }
        }
        
        /// <summary>
        /// Each getter goes back to the indexer on every call. Values taken from two different
        /// wrappers belong to two different retrievals, and mixing them in one rate calculation
        /// pairs mismatched intervals.
        /// </summary>
        public UInt64? AddressSpaceFlushesPersec
        {
            get
            {
                return ManagementObject["AddressSpaceFlushesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["AddressSpaceFlushesPersec"] = value;
            }
        }
        
        /// <summary>
        /// When subtracting two samples of a Persec counter as UInt64, check N2 &gt;= N1 first. In
        /// unchecked code, 3 - 5 wraps to 18446744073709551614 instead of going negative.
        /// </summary>
        public UInt64? AddressSpaceSwitchesPersec
        {
            get
            {
                return ManagementObject["AddressSpaceSwitchesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["AddressSpaceSwitchesPersec"] = value;
            }
        }
        
        /// <summary>
        /// Property names such as this one are used exactly as the WMI schema spells them. Each
        /// string key must name an existing property of the class for the getter and setter to
        /// work.
        /// </summary>
        public UInt64? APICEOIAccessesPersec
        {
            get
            {
                return ManagementObject["APICEOIAccessesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["APICEOIAccessesPersec"] = value;
            }
        }
        
        public UInt64? APICIPIsSentPersec
        {
            get
            {
                return ManagementObject["APICIPIsSentPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["APICIPIsSentPersec"] = value;
            }
        }
        
        public UInt64? APICMMIOAccessesPersec
        {
            get
            {
                return ManagementObject["APICMMIOAccessesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["APICMMIOAccessesPersec"] = value;
            }
        }
        
        public UInt64? APICSelfIPIsSentPersec
        {
            get
            {
                return ManagementObject["APICSelfIPIsSentPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["APICSelfIPIsSentPersec"] = value;
            }
        }
        
        public UInt64? APICTPRAccessesPersec
        {
            get
            {
                return ManagementObject["APICTPRAccessesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["APICTPRAccessesPersec"] = value;
            }
        }
        
        /// <summary>
        /// Unlike the numeric getters, the string properties use a direct cast. A null value passes
        /// through as null, but a value of any other type throws InvalidCastException instead of
        /// becoming null.
        /// </summary>
        public string Caption
        {
            get
            {
                return (string)ManagementObject["Caption"];
            }
            set
            {
                // Assigning null clears the property in the local object. Like the numeric
                // setters, this does not commit anything to WMI.
                ManagementObject["Caption"] = value;
            }
        }

        /// <summary>
        /// Each ...Cost property pairs with a ...Cost_Base property of the same stem. The usable
        /// figure is the ratio of their changes between two samples, delta Cost / delta Cost_Base.
        /// Example: Cost rising from 5000 to 8000 while Cost_Base rises from 10 to 40 gives 3000 /
        /// 30 = 100. A zero base delta leaves nothing to divide by.
        /// </summary>
        public UInt64? ControlRegisterAccessesCost
        {
            get
            {
                return ManagementObject["ControlRegisterAccessesCost"] as UInt64?;
            }
            set
            {
                ManagementObject["ControlRegisterAccessesCost"] = value;
            }
        }
        
        /// <summary>
        /// A _Base value means nothing alone. Read it from the same wrapper as its partner so that
        /// both numbers come from one sample.
        /// </summary>
        public UInt64? ControlRegisterAccessesCost_Base
        {
            get
            {
                return ManagementObject["ControlRegisterAccessesCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["ControlRegisterAccessesCost_Base"] = value;
            }
        }
        
        public UInt64? ControlRegisterAccessesPersec
        {
            get
            {
                return ManagementObject["ControlRegisterAccessesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["ControlRegisterAccessesPersec"] = value;
            }
        }
        
        public UInt64? CPUIDInstructionsCost
        {
            get
            {
                return ManagementObject["CPUIDInstructionsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["CPUIDInstructionsCost"] = value;
            }
        }
        
        public UInt64? CPUIDInstructionsCost_Base
        {
            get
            {
                return ManagementObject["CPUIDInstructionsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["CPUIDInstructionsCost_Base"] = value;
            }
        }
        
        public UInt64? CPUIDInstructionsPersec
        {
            get
            {
                return ManagementObject["CPUIDInstructionsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["CPUIDInstructionsPersec"] = value;
            }
        }
        
        /// <summary>
        /// CPUWaitTimePerDispatch follows the same value-over-base pattern as the Cost pairs, with
        /// CPUWaitTimePerDispatch_Base as its divisor across two samples.
        /// </summary>
        public UInt64? CPUWaitTimePerDispatch
        {
            get
            {
                return ManagementObject["CPUWaitTimePerDispatch"] as UInt64?;
            }
            set
            {
                ManagementObject["CPUWaitTimePerDispatch"] = value;
            }
        }
        
        public UInt64? CPUWaitTimePerDispatch_Base
        {
            get
            {
                return ManagementObject["CPUWaitTimePerDispatch_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["CPUWaitTimePerDispatch_Base"] = value;
            }
        }
        
        public UInt64? DebugRegisterAccessesCost
        {
            get
            {
                return ManagementObject["DebugRegisterAccessesCost"] as UInt64?;
            }
            set
            {
                ManagementObject["DebugRegisterAccessesCost"] = value;
            }
        }
        
        public UInt64? DebugRegisterAccessesCost_Base
        {
            get
            {
                return ManagementObject["DebugRegisterAccessesCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["DebugRegisterAccessesCost_Base"] = value;
            }
        }
        
        public UInt64? DebugRegisterAccessesPersec
        {
            get
            {
                return ManagementObject["DebugRegisterAccessesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["DebugRegisterAccessesPersec"] = value;
            }
        }
        
        /// <summary>
        /// Description uses the same hard string cast as Caption, so it is null whenever the
        /// provider leaves it unset.
        /// </summary>
        public string Description
        {
            get
            {
                return (string)ManagementObject["Description"];
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }

        public UInt64? EmulatedInstructionsCost
        {
            get
            {
                return ManagementObject["EmulatedInstructionsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["EmulatedInstructionsCost"] = value;
            }
        }
        
        public UInt64? EmulatedInstructionsCost_Base
        {
            get
            {
                return ManagementObject["EmulatedInstructionsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["EmulatedInstructionsCost_Base"] = value;
            }
        }
        
        public UInt64? EmulatedInstructionsPersec
        {
            get
            {
                return ManagementObject["EmulatedInstructionsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["EmulatedInstructionsPersec"] = value;
            }
        }
        
        public UInt64? ExternalInterruptsCost
        {
            get
            {
                return ManagementObject["ExternalInterruptsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["ExternalInterruptsCost"] = value;
            }
        }
        
        public UInt64? ExternalInterruptsCost_Base
        {
            get
            {
                return ManagementObject["ExternalInterruptsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["ExternalInterruptsCost_Base"] = value;
            }
        }
        
        public UInt64? ExternalInterruptsPersec
        {
            get
            {
                return ManagementObject["ExternalInterruptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["ExternalInterruptsPersec"] = value;
            }
        }
        
        /// <summary>
        /// The three Frequency_ properties give ticks per second for the timestamp bases. Each one
        /// pairs with the Timestamp_ property of the same suffix, so elapsed seconds = (T2 - T1) /
        /// F. Example: a Sys100NS delta of 5,000,000 at F = 10,000,000 is 0.5 seconds.
        /// </summary>
        public UInt64? Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as UInt64?;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }
        
        /// <summary>
        /// Frequency_PerfTime goes with Timestamp_PerfTime only. Dividing a PerfTime delta by
        /// Frequency_Sys100NS or Frequency_Object gives a wrong interval.
        /// </summary>
        public UInt64? Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as UInt64?;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public UInt64? Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as UInt64?;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        public UInt64? GlobalGVARangeFlushesPersec
        {
            get
            {
                return ManagementObject["GlobalGVARangeFlushesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["GlobalGVARangeFlushesPersec"] = value;
            }
        }
        
        public UInt64? GPASpaceHypercallsPersec
        {
            get
            {
                return ManagementObject["GPASpaceHypercallsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["GPASpaceHypercallsPersec"] = value;
            }
        }
        
        public UInt64? GuestPageTableMapsPersec
        {
            get
            {
                return ManagementObject["GuestPageTableMapsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["GuestPageTableMapsPersec"] = value;
            }
        }
        
        public UInt64? HardwareInterruptsPersec
        {
            get
            {
                return ManagementObject["HardwareInterruptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["HardwareInterruptsPersec"] = value;
            }
        }
        
        /// <summary>
        /// Some event kinds come as a trio: Cost, Cost_Base and Persec. All three read the same
        /// ManagementObject, so they stay within one sample as long as ManagementObject is not
        /// replaced between the reads.
        /// </summary>
        public UInt64? HLTInstructionsCost
        {
            get
            {
                return ManagementObject["HLTInstructionsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["HLTInstructionsCost"] = value;
            }
        }
        
        public UInt64? HLTInstructionsCost_Base
        {
            get
            {
                return ManagementObject["HLTInstructionsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["HLTInstructionsCost_Base"] = value;
            }
        }
        
        public UInt64? HLTInstructionsPersec
        {
            get
            {
                return ManagementObject["HLTInstructionsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["HLTInstructionsPersec"] = value;
            }
        }
        
        public UInt64? HypercallsCost
        {
            get
            {
                return ManagementObject["HypercallsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["HypercallsCost"] = value;
            }
        }
        
        public UInt64? HypercallsCost_Base
        {
            get
            {
                return ManagementObject["HypercallsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["HypercallsCost_Base"] = value;
            }
        }
        
        public UInt64? HypercallsPersec
        {
            get
            {
                return ManagementObject["HypercallsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["HypercallsPersec"] = value;
            }
        }
        
        public UInt64? IOInstructionsCost
        {
            get
            {
                return ManagementObject["IOInstructionsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["IOInstructionsCost"] = value;
            }
        }
        
        public UInt64? IOInstructionsCost_Base
        {
            get
            {
                return ManagementObject["IOInstructionsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["IOInstructionsCost_Base"] = value;
            }
        }
        
        public UInt64? IOInstructionsPersec
        {
            get
            {
                return ManagementObject["IOInstructionsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["IOInstructionsPersec"] = value;
            }
        }
        
        public UInt64? IOInterceptMessagesPersec
        {
            get
            {
                return ManagementObject["IOInterceptMessagesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["IOInterceptMessagesPersec"] = value;
            }
        }
        
        public UInt64? LargePageTLBFillsPersec
        {
            get
            {
                return ManagementObject["LargePageTLBFillsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["LargePageTLBFillsPersec"] = value;
            }
        }
        
        public UInt64? LocalFlushedGVARangesPersec
        {
            get
            {
                return ManagementObject["LocalFlushedGVARangesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["LocalFlushedGVARangesPersec"] = value;
            }
        }
        
        public UInt64? LogicalProcessorDispatchesPersec
        {
            get
            {
                return ManagementObject["LogicalProcessorDispatchesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["LogicalProcessorDispatchesPersec"] = value;
            }
        }
        
        public UInt64? LogicalProcessorHypercallsPersec
        {
            get
            {
                return ManagementObject["LogicalProcessorHypercallsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["LogicalProcessorHypercallsPersec"] = value;
            }
        }
        
        public UInt64? LogicalProcessorMigrationsPersec
        {
            get
            {
                return ManagementObject["LogicalProcessorMigrationsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["LogicalProcessorMigrationsPersec"] = value;
            }
        }
        
        public UInt64? LongSpinWaitHypercallsPersec
        {
            get
            {
                return ManagementObject["LongSpinWaitHypercallsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["LongSpinWaitHypercallsPersec"] = value;
            }
        }
        
        public UInt64? MemoryInterceptMessagesPersec
        {
            get
            {
                return ManagementObject["MemoryInterceptMessagesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["MemoryInterceptMessagesPersec"] = value;
            }
        }
        
        public UInt64? MSRAccessesCost
        {
            get
            {
                return ManagementObject["MSRAccessesCost"] as UInt64?;
            }
            set
            {
                ManagementObject["MSRAccessesCost"] = value;
            }
        }
        
        public UInt64? MSRAccessesCost_Base
        {
            get
            {
                return ManagementObject["MSRAccessesCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["MSRAccessesCost_Base"] = value;
            }
        }
        
        public UInt64? MSRAccessesPersec
        {
            get
            {
                return ManagementObject["MSRAccessesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["MSRAccessesPersec"] = value;
            }
        }
        
        public UInt64? MWAITInstructionsCost
        {
            get
            {
                return ManagementObject["MWAITInstructionsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["MWAITInstructionsCost"] = value;
            }
        }
        
        public UInt64? MWAITInstructionsCost_Base
        {
            get
            {
                return ManagementObject["MWAITInstructionsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["MWAITInstructionsCost_Base"] = value;
            }
        }
        
        public UInt64? MWAITInstructionsPersec
        {
            get
            {
                return ManagementObject["MWAITInstructionsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["MWAITInstructionsPersec"] = value;
            }
        }
        
        /// <summary>
        /// Name uses the same hard cast as Caption. It is a property of this class, so it can
        /// appear in the filter text passed to GetInstances.
        /// </summary>
        public string Name
        {
            get
            {
                return (string)ManagementObject["Name"];
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }

        public UInt64? NestedPageFaultInterceptsCost
        {
            get
            {
                return ManagementObject["NestedPageFaultInterceptsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["NestedPageFaultInterceptsCost"] = value;
            }
        }
        
        public UInt64? NestedPageFaultInterceptsCost_Base
        {
            get
            {
                return ManagementObject["NestedPageFaultInterceptsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["NestedPageFaultInterceptsCost_Base"] = value;
            }
        }
        
        public UInt64? NestedPageFaultInterceptsPersec
        {
            get
            {
                return ManagementObject["NestedPageFaultInterceptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["NestedPageFaultInterceptsPersec"] = value;
            }
        }
        
        public UInt64? OtherHypercallsPersec
        {
            get
            {
                return ManagementObject["OtherHypercallsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["OtherHypercallsPersec"] = value;
            }
        }
        
        public UInt64? OtherInterceptsCost
        {
            get
            {
                return ManagementObject["OtherInterceptsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["OtherInterceptsCost"] = value;
            }
        }
        
        public UInt64? OtherInterceptsCost_Base
        {
            get
            {
                return ManagementObject["OtherInterceptsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["OtherInterceptsCost_Base"] = value;
            }
        }
        
        public UInt64? OtherInterceptsPersec
        {
            get
            {
                return ManagementObject["OtherInterceptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["OtherInterceptsPersec"] = value;
            }
        }
        
        public UInt64? OtherMessagesPersec
        {
            get
            {
                return ManagementObject["OtherMessagesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["OtherMessagesPersec"] = value;
            }
        }
        
        public UInt64? PageFaultInterceptsCost
        {
            get
            {
                return ManagementObject["PageFaultInterceptsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["PageFaultInterceptsCost"] = value;
            }
        }
        
        public UInt64? PageFaultInterceptsCost_Base
        {
            get
            {
                return ManagementObject["PageFaultInterceptsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["PageFaultInterceptsCost_Base"] = value;
            }
        }
        
        public UInt64? PageFaultInterceptsPersec
        {
            get
            {
                return ManagementObject["PageFaultInterceptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["PageFaultInterceptsPersec"] = value;
            }
        }
        
        public UInt64? PageInvalidationsCost
        {
            get
            {
                return ManagementObject["PageInvalidationsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["PageInvalidationsCost"] = value;
            }
        }
        
        public UInt64? PageInvalidationsCost_Base
        {
            get
            {
                return ManagementObject["PageInvalidationsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["PageInvalidationsCost_Base"] = value;
            }
        }
        
        public UInt64? PageInvalidationsPersec
        {
            get
            {
                return ManagementObject["PageInvalidationsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["PageInvalidationsPersec"] = value;
            }
        }
        
        public UInt64? PageTableAllocationsPersec
        {
            get
            {
                return ManagementObject["PageTableAllocationsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["PageTableAllocationsPersec"] = value;
            }
        }
        
        public UInt64? PageTableEvictionsPersec
        {
            get
            {
                return ManagementObject["PageTableEvictionsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["PageTableEvictionsPersec"] = value;
            }
        }
        
        public UInt64? PageTableReclamationsPersec
        {
            get
            {
                return ManagementObject["PageTableReclamationsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["PageTableReclamationsPersec"] = value;
            }
        }
        
        public UInt64? PageTableResetsPersec
        {
            get
            {
                return ManagementObject["PageTableResetsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["PageTableResetsPersec"] = value;
            }
        }
        
        public UInt64? PageTableValidationsPersec
        {
            get
            {
                return ManagementObject["PageTableValidationsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["PageTableValidationsPersec"] = value;
            }
        }
        
        public UInt64? PageTableWriteInterceptsPersec
        {
            get
            {
                return ManagementObject["PageTableWriteInterceptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["PageTableWriteInterceptsPersec"] = value;
            }
        }
        
        public UInt64? PendingInterruptsCost
        {
            get
            {
                return ManagementObject["PendingInterruptsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["PendingInterruptsCost"] = value;
            }
        }
        
        public UInt64? PendingInterruptsCost_Base
        {
            get
            {
                return ManagementObject["PendingInterruptsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["PendingInterruptsCost_Base"] = value;
            }
        }
        
        public UInt64? PendingInterruptsPersec
        {
            get
            {
                return ManagementObject["PendingInterruptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["PendingInterruptsPersec"] = value;
            }
        }
        
        /// <summary>
        /// The Percent properties are raw as well. The percentage is 100 * (V2 - V1) / (B2 - B1),
        /// using the matching _Base property. Example: V growing by 2,500,000 while _Base grows by
        /// 10,000,000 gives 25 percent. A single read is not a percentage.
        /// </summary>
        public UInt64? PercentGuestRunTime
        {
            get
            {
                return ManagementObject["PercentGuestRunTime"] as UInt64?;
            }
            set
            {
                ManagementObject["PercentGuestRunTime"] = value;
            }
        }
        
        public UInt64? PercentGuestRunTime_Base
        {
            get
            {
                return ManagementObject["PercentGuestRunTime_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["PercentGuestRunTime_Base"] = value;
            }
        }
        
        public UInt64? PercentHypervisorRunTime
        {
            get
            {
                return ManagementObject["PercentHypervisorRunTime"] as UInt64?;
            }
            set
            {
                ManagementObject["PercentHypervisorRunTime"] = value;
            }
        }
        
        public UInt64? PercentHypervisorRunTime_Base
        {
            get
            {
                return ManagementObject["PercentHypervisorRunTime_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["PercentHypervisorRunTime_Base"] = value;
            }
        }
        
        public UInt64? PercentRemoteRunTime
        {
            get
            {
                return ManagementObject["PercentRemoteRunTime"] as UInt64?;
            }
            set
            {
                ManagementObject["PercentRemoteRunTime"] = value;
            }
        }
        
        public UInt64? PercentRemoteRunTime_Base
        {
            get
            {
                return ManagementObject["PercentRemoteRunTime_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["PercentRemoteRunTime_Base"] = value;
            }
        }
        
        /// <summary>
        /// PercentTotalRunTime and its _Base are read like the other Percent pairs. Nothing here
        /// adds or checks them against the guest, hypervisor or remote pairs.
        /// </summary>
        public UInt64? PercentTotalRunTime
        {
            get
            {
                return ManagementObject["PercentTotalRunTime"] as UInt64?;
            }
            set
            {
                ManagementObject["PercentTotalRunTime"] = value;
            }
        }
        
        public UInt64? PercentTotalRunTime_Base
        {
            get
            {
                return ManagementObject["PercentTotalRunTime_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["PercentTotalRunTime_Base"] = value;
            }
        }
        
        public UInt64? ReflectedGuestPageFaultsPersec
        {
            get
            {
                return ManagementObject["ReflectedGuestPageFaultsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["ReflectedGuestPageFaultsPersec"] = value;
            }
        }
        
        public UInt64? SmallPageTLBFillsPersec
        {
            get
            {
                return ManagementObject["SmallPageTLBFillsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["SmallPageTLBFillsPersec"] = value;
            }
        }
        
        public UInt64? SyntheticInterruptHypercallsPersec
        {
            get
            {
                return ManagementObject["SyntheticInterruptHypercallsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["SyntheticInterruptHypercallsPersec"] = value;
            }
        }
        
        public UInt64? SyntheticInterruptsPersec
        {
            get
            {
                return ManagementObject["SyntheticInterruptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["SyntheticInterruptsPersec"] = value;
            }
        }
        
        /// <summary>
        /// Timestamp_ values supply T1 and T2 for the rate formulas. Re-reading one on the same
        /// wrapper returns the same number, because the wrapper never re-fetches; a new sample
        /// needs another GetInstances call.
        /// </summary>
        public UInt64? Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as UInt64?;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public UInt64? Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as UInt64?;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public UInt64? Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as UInt64?;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// TotalInterceptsCost is just another stored counter read by name. This class computes no
        /// totals itself, so it is not derived from the other Cost properties here.
        /// </summary>
        public UInt64? TotalInterceptsCost
        {
            get
            {
                return ManagementObject["TotalInterceptsCost"] as UInt64?;
            }
            set
            {
                ManagementObject["TotalInterceptsCost"] = value;
            }
        }
        
        public UInt64? TotalInterceptsCost_Base
        {
            get
            {
                return ManagementObject["TotalInterceptsCost_Base"] as UInt64?;
            }
            set
            {
                ManagementObject["TotalInterceptsCost_Base"] = value;
            }
        }
        
        public UInt64? TotalInterceptsPersec
        {
            get
            {
                return ManagementObject["TotalInterceptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["TotalInterceptsPersec"] = value;
            }
        }
        
        public UInt64? TotalMessagesPersec
        {
            get
            {
                return ManagementObject["TotalMessagesPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["TotalMessagesPersec"] = value;
            }
        }
        
        public UInt64? VirtualInterruptHypercallsPersec
        {
            get
            {
                return ManagementObject["VirtualInterruptHypercallsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["VirtualInterruptHypercallsPersec"] = value;
            }
        }
        
        public UInt64? VirtualInterruptsPersec
        {
            get
            {
                return ManagementObject["VirtualInterruptsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["VirtualInterruptsPersec"] = value;
            }
        }
        
        public UInt64? VirtualMMUHypercallsPersec
        {
            get
            {
                return ManagementObject["VirtualMMUHypercallsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["VirtualMMUHypercallsPersec"] = value;
            }
        }
        
        public UInt64? VirtualProcessorHypercallsPersec
        {
            get
            {
                return ManagementObject["VirtualProcessorHypercallsPersec"] as UInt64?;
            }
            set
            {
                ManagementObject["VirtualProcessorHypercallsPersec"] = value;
            }
        }
        
        /// <summary>
        /// Stores the object without checking it. A null obj is accepted here and fails only on the
        /// first property access. The reference is shared, not duplicated, so writes through either
        /// the wrapper or the caller's reference are visible to both.
        /// </summary>
        public Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a fully built list: every matching instance is enumerated and wrapped before the
        /// method returns. When nothing matches, the result is an empty list rather than null. In a
        /// WMI path, "." as computerName means the local machine. filter becomes a raw WQL where
        /// clause, and connectTimeout becomes the minutes part of a TimeSpan.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor> coll = new System.Collections.Generic.List<Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor>();
            // For the default computerName, the path is \\.\root\cimv2. Any other name replaces
            // the dot.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect is called explicitly, so an unreachable host or denied access throws here,
            // before any query is built. The scope uses default connection options, so the calling
            // process's identity is used.
            scope.Connect();
            string wmiPath = "select * from Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor";
            // A null or empty filter leaves the query unrestricted. Otherwise the text is spliced
            // in verbatim. For example, "PercentTotalRunTime > 0" yields select * from
            // Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor where PercentTotalRunTime
            // > 0. Malformed WQL surfaces as a ManagementException when the search runs, not here.
            if (!string.IsNullOrEmpty(filter))
            {
                wmiPath = wmiPath + " where " + filter;
            }
            // An ObjectQuery built from a string alone uses WQL as its query language.
            System.Management.ObjectQuery query =new System.Management.ObjectQuery(wmiPath);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 means 20 minutes. It sets the searcher's enumeration timeout,
                // which governs the search; it does not affect the Connect call above.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                // Get runs the query. The using blocks dispose the result collection and then the
                // searcher once the loop finishes, including when an exception escapes the loop.
                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    // Enumeration can itself throw ManagementException, for example on a timeout.
                    // coll is returned only after the loop, so a failure yields an exception and
                    // never a partial list.
                    foreach (System.Management.ManagementObject os in results)
                    {
                        // Each result goes straight into a wrapper and no properties are read
                        // here. A missing or mistyped counter therefore shows up later, as null or
                        // an exception from a getter.
                        coll.Add(new Win32_PerfRawData_HvStats_HyperVHypervisorVirtualProcessor(os));
                    }
                }
            }
            // The concrete List is returned as IList, so callers can add, remove or reorder
            // wrappers without affecting anything in WMI.
            return coll;
        }
    }
}
