/*
 * Wraps instances of the WMI class MS_SM_PortInformationMethods in root\WMI and exposes its WMI
 * methods as C# calls. Each call method fetches the method's input-parameter object, fills it from
 * its arguments by name and invokes the method on the held ManagementObject. It then wraps the
 * returned out-parameter object in a nested ReturnValue class whose properties read fields by
 * name. Every call goes through the held object, so an instance must come from GetInstances or
 * wrap a live ManagementObject before any method is used.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MS_SM_PortInformationMethods
    {
        public ManagementObject ManagementObject {get; set;}
        /// <summary>
        /// As with the other properties, reads and writes go to the local ManagementObject only;
        /// the class never calls Put.
        /// </summary>
        public System.Nullable<System.Boolean> Active
        {
            get
            {
                return ManagementObject["Active"] as System.Nullable<System.Boolean>;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        /// <summary>
        /// Typed view over the out-parameters of SM_GetPortType; it holds the returned object and
        /// reads HBAStatus and PortType from it by name.
        /// </summary>
        public class MS_SM_PortInformationMethods_SM_GetPortTypeReturnValue
        {
            /// <summary>
            /// The out-parameter object returned by InvokeMethod; every property of this wrapper
            /// indexes it by name.
            /// </summary>
            public ManagementBaseObject ManagementBaseObject {get; set;}
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    // HBAStatus appears in each return wrapper. None of this code inspects it, so
                    // a method returns normally whatever value it carries, and reading it is left
                    // to the caller.
                    return ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public System.Nullable<uint> PortType
            {
                get
                {
                    return ManagementBaseObject["PortType"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["PortType"] = value;
                }
            }
        
            public MS_SM_PortInformationMethods_SM_GetPortTypeReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameters of SM_GetAdapterPortAttributes: HBAStatus plus an embedded PortAttributes
        /// value.
        /// </summary>
        public class MS_SM_PortInformationMethods_SM_GetAdapterPortAttributesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject {get; set;}
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MS_SMHBA_PORTATTRIBUTES PortAttributes
            {
                get
                {
                    // The as cast returns null whenever the stored value is missing or is not an
                    // MS_SMHBA_PORTATTRIBUTES instance.
                    return ManagementBaseObject["PortAttributes"] as MS_SMHBA_PORTATTRIBUTES;
                }
                set
                {
                    ManagementBaseObject["PortAttributes"] = value;
                }
            }
        
            public MS_SM_PortInformationMethods_SM_GetAdapterPortAttributesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameters of SM_GetDiscoveredPortAttributes, shaped the same as the adapter-port
        /// result: HBAStatus and PortAttributes.
        /// </summary>
        public class MS_SM_PortInformationMethods_SM_GetDiscoveredPortAttributesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject {get; set;}
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MS_SMHBA_PORTATTRIBUTES PortAttributes
            {
                get
                {
                    return ManagementBaseObject["PortAttributes"] as MS_SMHBA_PORTATTRIBUTES;
                }
                set
                {
                    ManagementBaseObject["PortAttributes"] = value;
                }
            }
        
            public MS_SM_PortInformationMethods_SM_GetDiscoveredPortAttributesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameters of SM_GetPortAttributesByWWN, again HBAStatus and PortAttributes.
        /// </summary>
        public class MS_SM_PortInformationMethods_SM_GetPortAttributesByWWNReturnValue
        {
            public ManagementBaseObject ManagementBaseObject {get; set;}
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MS_SMHBA_PORTATTRIBUTES PortAttributes
            {
                get
                {
                    return ManagementBaseObject["PortAttributes"] as MS_SMHBA_PORTATTRIBUTES;
                }
                set
                {
                    ManagementBaseObject["PortAttributes"] = value;
                }
            }
        
            public MS_SM_PortInformationMethods_SM_GetPortAttributesByWWNReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameters of SM_GetProtocolStatistics: HBAStatus and a ProtocolStatistics value,
        /// read under the same as-cast rule as PortAttributes.
        /// </summary>
        public class MS_SM_PortInformationMethods_SM_GetProtocolStatisticsReturnValue
        {
            public ManagementBaseObject ManagementBaseObject {get; set;}
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MS_SMHBA_PROTOCOLSTATISTICS ProtocolStatistics
            {
                get
                {
                    return ManagementBaseObject["ProtocolStatistics"] as MS_SMHBA_PROTOCOLSTATISTICS;
                }
                set
                {
                    ManagementBaseObject["ProtocolStatistics"] = value;
                }
            }
        
            public MS_SM_PortInformationMethods_SM_GetProtocolStatisticsReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameters of SM_GetPhyStatistics: HBAStatus, the counter array PhyCounter, and the
        /// counts OutNumOfPhyCounters and TotalNumOfPhyCounters, each read independently by name.
        /// </summary>
        public class MS_SM_PortInformationMethods_SM_GetPhyStatisticsReturnValue
        {
            public ManagementBaseObject ManagementBaseObject {get; set;}
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public System.Nullable<uint> OutNumOfPhyCounters
            {
                get
                {
                    return ManagementBaseObject["OutNumOfPhyCounters"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["OutNumOfPhyCounters"] = value;
                }
            }
            public Int64[] PhyCounter
            {
                get
                {
                    // Returns null unless the stored value is an Int64 array; the array length is
                    // not checked against either count property.
                    return ManagementBaseObject["PhyCounter"] as Int64[];
                }
                set
                {
                    ManagementBaseObject["PhyCounter"] = value;
                }
            }
            public System.Nullable<uint> TotalNumOfPhyCounters
            {
                get
                {
                    return ManagementBaseObject["TotalNumOfPhyCounters"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["TotalNumOfPhyCounters"] = value;
                }
            }
        
            public MS_SM_PortInformationMethods_SM_GetPhyStatisticsReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameters of SM_GetFCPhyAttributes, with PhyType read as MS_SMHBA_FC_PHY.
        /// </summary>
        public class MS_SM_PortInformationMethods_SM_GetFCPhyAttributesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject {get; set;}
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MS_SMHBA_FC_PHY PhyType
            {
                get
                {
                    // Null unless the stored value is an MS_SMHBA_FC_PHY instance.
                    return ManagementBaseObject["PhyType"] as MS_SMHBA_FC_PHY;
                }
                set
                {
                    ManagementBaseObject["PhyType"] = value;
                }
            }
        
            public MS_SM_PortInformationMethods_SM_GetFCPhyAttributesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Out-parameters of SM_GetSASPhyAttributes; the same shape as the FC variant, but PhyType
        /// is read as MS_SMHBA_SAS_PHY.
        /// </summary>
        public class MS_SM_PortInformationMethods_SM_GetSASPhyAttributesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject {get; set;}
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    ManagementBaseObject["HBAStatus"] = value;
                }
            }
            public MS_SMHBA_SAS_PHY PhyType
            {
                get
                {
                    return ManagementBaseObject["PhyType"] as MS_SMHBA_SAS_PHY;
                }
                set
                {
                    ManagementBaseObject["PhyType"] = value;
                }
            }
        
            public MS_SM_PortInformationMethods_SM_GetSASPhyAttributesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// The SM_RefreshInformation result has no typed fields; any out-parameters must be read
        /// from ManagementBaseObject by name.
        /// </summary>
        public class MS_SM_PortInformationMethods_SM_RefreshInformationReturnValue
        {
            public ManagementBaseObject ManagementBaseObject {get; set;}
        
            public MS_SM_PortInformationMethods_SM_RefreshInformationReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Holds obj as given; a null obj is accepted here, but every property and method then
        /// throws NullReferenceException.
        /// </summary>
        public MS_SM_PortInformationMethods(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Builds "select * from MS_SM_PortInformationMethods" on \\computerName\Root\WMI and adds
        /// " where " plus filter when filter is non-empty. It wraps each result and applies
        /// connectTimeout in minutes as the searcher's timeout.
        /// </summary>
        public static IList<MS_SM_PortInformationMethods> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
        {
            var result = new List<MS_SM_PortInformationMethods>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connect runs before the query, so an unreachable machine or refused access throws
            // here and no list is returned.
            scope.Connect();
            var format = @"select * from MS_SM_PortInformationMethods";
            if (!string.IsNullOrEmpty(filter)){
                format += " where " + filter;
            }
            var query = new ObjectQuery(format);
        
            // The searcher and the collection are both disposed after the loop; the wrappers
            // already added hold their own object references.
            using (var searcher = new ManagementObjectSearcher(scope, query) { Options = { Timeout = TimeSpan.FromMinutes(connectTimeout)}})
            using (var collection = searcher.Get())
            {
                foreach (var mObj in collection)
                {
                    result.Add(new MS_SM_PortInformationMethods((ManagementObject)mObj));
                }
            }
            
            return result;
        }
        /// <summary>
        /// Passes PortIndex to the WMI method SM_GetPortType and wraps the out-parameters.
        /// </summary>
        public MS_SM_PortInformationMethods_SM_GetPortTypeReturnValue SM_GetPortType(System.Nullable<System.UInt32> PortIndex)
        {
            ManagementBaseObject inParams = null;
            // GetMethodParameters returns the input-parameter object for this method; each
            // argument must be set on it under its exact WMI name before InvokeMethod.
            inParams = ManagementObject.GetMethodParameters("SM_GetPortType");
            // A null PortIndex is written as a null parameter value rather than being left out.
            inParams["PortIndex"] = PortIndex;

            // The null third argument means default invoke options; an error raised by WMI
            // surfaces as an exception from this call, and then no return wrapper is created.
            var outMethObj = ManagementObject.InvokeMethod("SM_GetPortType", inParams, null);
            return new MS_SM_PortInformationMethods_SM_GetPortTypeReturnValue(outMethObj);
        }
        /// <summary>
        /// Sends PortIndex and PortSpecificAttributesMaxSize to SM_GetAdapterPortAttributes; the
        /// size is passed unchanged and not checked here.
        /// </summary>
        public MS_SM_PortInformationMethods_SM_GetAdapterPortAttributesReturnValue SM_GetAdapterPortAttributes(System.Nullable<System.UInt32> PortIndex, System.Nullable<System.UInt32> PortSpecificAttributesMaxSize)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SM_GetAdapterPortAttributes");
            inParams["PortIndex"] = PortIndex;
            inParams["PortSpecificAttributesMaxSize"] = PortSpecificAttributesMaxSize;

            var outMethObj = ManagementObject.InvokeMethod("SM_GetAdapterPortAttributes", inParams, null);
            return new MS_SM_PortInformationMethods_SM_GetAdapterPortAttributesReturnValue(outMethObj);
        }
        /// <summary>
        /// DiscoveredPortIndex and PortIndex are both forwarded as given to
        /// SM_GetDiscoveredPortAttributes, along with PortSpecificAttributesMaxSize; no range is
        /// checked locally.
        /// </summary>
        public MS_SM_PortInformationMethods_SM_GetDiscoveredPortAttributesReturnValue SM_GetDiscoveredPortAttributes(System.Nullable<System.UInt32> DiscoveredPortIndex, System.Nullable<System.UInt32> PortIndex, System.Nullable<System.UInt32> PortSpecificAttributesMaxSize)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SM_GetDiscoveredPortAttributes");
            inParams["DiscoveredPortIndex"] = DiscoveredPortIndex;
            inParams["PortIndex"] = PortIndex;
            inParams["PortSpecificAttributesMaxSize"] = PortSpecificAttributesMaxSize;

            var outMethObj = ManagementObject.InvokeMethod("SM_GetDiscoveredPortAttributes", inParams, null);
            // The reply wrapper is created even if the output leaves PortAttributes empty, so
            // check that property for null before use.
            return new MS_SM_PortInformationMethods_SM_GetDiscoveredPortAttributesReturnValue(outMethObj);
        }
        /// <summary>
        /// Locates a port by its WWN rather than by an index. The two byte arrays are set on the
        /// input object as they are, with no length check before WMI receives them.
        /// </summary>
        public MS_SM_PortInformationMethods_SM_GetPortAttributesByWWNReturnValue SM_GetPortAttributesByWWN(System.Byte[] DomainPortWWN, System.Nullable<System.UInt32> PortSpecificAttributesMaxSize, System.Byte[] PortWWN)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SM_GetPortAttributesByWWN");
            inParams["DomainPortWWN"] = DomainPortWWN;
            inParams["PortSpecificAttributesMaxSize"] = PortSpecificAttributesMaxSize;
            inParams["PortWWN"] = PortWWN;

            var outMethObj = ManagementObject.InvokeMethod("SM_GetPortAttributesByWWN", inParams, null);
            return new MS_SM_PortInformationMethods_SM_GetPortAttributesByWWNReturnValue(outMethObj);
        }
        /// <summary>
        /// Forwards PortIndex and ProtocolType to SM_GetProtocolStatistics; ProtocolType is passed
        /// as an unchecked number.
        /// </summary>
        public MS_SM_PortInformationMethods_SM_GetProtocolStatisticsReturnValue SM_GetProtocolStatistics(System.Nullable<System.UInt32> PortIndex, System.Nullable<System.UInt32> ProtocolType)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SM_GetProtocolStatistics");
            inParams["PortIndex"] = PortIndex;
            inParams["ProtocolType"] = ProtocolType;

            var outMethObj = ManagementObject.InvokeMethod("SM_GetProtocolStatistics", inParams, null);
            return new MS_SM_PortInformationMethods_SM_GetProtocolStatisticsReturnValue(outMethObj);
        }
        /// <summary>
        /// InNumOfPhyCounters is forwarded as given. The result's OutNumOfPhyCounters and
        /// TotalNumOfPhyCounters come back separately and are not compared with it here.
        /// </summary>
        public MS_SM_PortInformationMethods_SM_GetPhyStatisticsReturnValue SM_GetPhyStatistics(System.Nullable<System.UInt32> InNumOfPhyCounters, System.Nullable<System.UInt32> PhyIndex, System.Nullable<System.UInt32> PortIndex)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SM_GetPhyStatistics");
            inParams["InNumOfPhyCounters"] = InNumOfPhyCounters;
            inParams["PhyIndex"] = PhyIndex;
            inParams["PortIndex"] = PortIndex;

            var outMethObj = ManagementObject.InvokeMethod("SM_GetPhyStatistics", inParams, null);
            return new MS_SM_PortInformationMethods_SM_GetPhyStatisticsReturnValue(outMethObj);
        }
        /// <summary>
        /// Sends PhyIndex and PortIndex to SM_GetFCPhyAttributes and wraps the reply. Arguments are
        /// matched by name, so their order in the signature does not matter to WMI.
        /// </summary>
        public MS_SM_PortInformationMethods_SM_GetFCPhyAttributesReturnValue SM_GetFCPhyAttributes(System.Nullable<System.UInt32> PhyIndex, System.Nullable<System.UInt32> PortIndex)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SM_GetFCPhyAttributes");
            inParams["PhyIndex"] = PhyIndex;
            inParams["PortIndex"] = PortIndex;

            var outMethObj = ManagementObject.InvokeMethod("SM_GetFCPhyAttributes", inParams, null);
            return new MS_SM_PortInformationMethods_SM_GetFCPhyAttributesReturnValue(outMethObj);
        }
        /// <summary>
        /// Takes the same inputs as SM_GetFCPhyAttributes, but invokes SM_GetSASPhyAttributes and
        /// reads PhyType as MS_SMHBA_SAS_PHY.
        /// </summary>
        public MS_SM_PortInformationMethods_SM_GetSASPhyAttributesReturnValue SM_GetSASPhyAttributes(System.Nullable<System.UInt32> PhyIndex, System.Nullable<System.UInt32> PortIndex)
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SM_GetSASPhyAttributes");
            inParams["PhyIndex"] = PhyIndex;
            inParams["PortIndex"] = PortIndex;

            var outMethObj = ManagementObject.InvokeMethod("SM_GetSASPhyAttributes", inParams, null);
            return new MS_SM_PortInformationMethods_SM_GetSASPhyAttributesReturnValue(outMethObj);
        }
        /// <summary>
        /// Takes no arguments; the input object from GetMethodParameters is passed unmodified to
        /// SM_RefreshInformation.
        /// </summary>
        public MS_SM_PortInformationMethods_SM_RefreshInformationReturnValue SM_RefreshInformation()
        {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("SM_RefreshInformation");

            var outMethObj = ManagementObject.InvokeMethod("SM_RefreshInformation", inParams, null);
            // The raw out-parameter object is kept, so callers can still read any field through
            // ManagementBaseObject.
            return new MS_SM_PortInformationMethods_SM_RefreshInformationReturnValue(outMethObj);
        }
    }
}
