namespace MelvoTro
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    
    // The namespace this class is contained in represents the namespace the class is retrieved from.
	namespace root.wmi
	{
        // TargetInformationMethods 클래스
        /// <summary>
        /// <para>The MS_SM_TargetInformationMethods management object provides ways to obtain and change the properties of a target. Targets are SCSI or Fibre Channel logical units (LUNs).</para>
        /// </summary>
        /// <remarks>
        /// <para>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the inherited properties.</para>
        /// <para>SYNTAX:</para>
        /// <para>MS_SM_TargetInformationMethods</para>
        /// <para>DERIVATION:</para>
        /// <para>(none)</para>
        /// <para>METHODS:</para>
        /// <para>SM_GetTargetMapping</para>
        /// <para>Gets the SCSI mapping entries for the SCSI target information for a LUN.</para>
        /// <para>SM_GetBindingCapability</para>
        /// <para>Gets the SCSI Mapping flags available on the HBA.</para>
        /// <para>SM_GetBindingSupport</para>
        /// <para>Returns the binding type that is supported by the HBA.</para>
        /// <para>SM_SetBindingSupport</para>
        /// <para>Sets a persistent binding type that is supported by the HBA.</para>
        /// <para>SM_GetPersistentBinding</para>
        /// <para>Gets the persistent binding entries for the SCSI target information for a LUN.</para>
        /// <para>SM_SetPersistentBinding</para>
        /// <para>Sets the persistent binding for a LUN.</para>
        /// <para>SM_RemovePersistentBinding</para>
        /// <para>Removes persistent binding entries.</para>
        /// <para>SM_GetLUNStatistics</para>
        /// <para>Provides statistics about the SCSI LUNs.</para>
        /// </remarks>
        /// <example>
        /// <code>
        /// using System;
        /// using System.Management;
        /// using System.Collections.Generic;
        /// 
        /// // Get all instances of the class and enumerate them
        /// IList&lt;MS_SM_TargetInformationMethods&gt; instances = MS_SM_TargetInformationMethods.GetInstances();
        /// foreach (MS_SM_TargetInformationMethods instance in instances)
        /// {
        ///     // Get/set some properties of an instance
        ///     bool? value = instance.Active;
        ///     instance.Active = false;
        ///     string value2 = instance.InstanceName;
        ///     instance.InstanceName = "name";
        /// }
        /// 
        /// // Manually create the object to permit access to its methods and properties
        /// ManagementObject path = new ManagementObject("root\\WMI:MS_SM_TargetInformationMethods.InstanceName='TargetInfoGuid'");
        /// MS_SM_TargetInformationMethods obj = new MS_SM_TargetInformationMethods(path);
        /// 
        /// </code>
        /// </example>
        public class MS_SM_TargetInformationMethods
        {
            private System.Management.ManagementObject PrivateManagementObject;
            public System.Management.ManagementObject ManagementObject
            {
                get
                {
                    return PrivateManagementObject;
                }
                set
                {
                    PrivateManagementObject = value;
                }
            }
            // Property Active
            public bool? Active
            {
                get
                {
                    return PrivateManagementObject["Active"] as bool?;
                }
                set
                {
                    PrivateManagementObject["Active"] = value;
                }
            }
            
            // Property InstanceName
            public string InstanceName
            {
                get
                {
                    return PrivateManagementObject["InstanceName"] as string;
                }
                set
                {
                    PrivateManagementObject["InstanceName"] = value;
                }
            }

            
            public MS_SM_TargetInformationMethods(System.Management.ManagementObject obj)
            {
                PrivateManagementObject = obj;
            }
            public static IList<MS_SM_TargetInformationMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<MS_SM_TargetInformationMethods> newCollection = new List<MS_SM_TargetInformationMethods>();
                System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
                scope.Connect();
                string query = "select * from MS_SM_TargetInformationMethods";
                if (!String.IsNullOrEmpty(filter))
                {
                    query += " where " + filter;
                }
                System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                System.TimeSpan connectionTimeOut = new System.TimeSpan(0,connectTimeout,0);
                searcher.Options.Timeout = connectionTimeOut;
                System.Management.ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject currentObj in queryCollection)
                {
                    newCollection.Add(new MS_SM_TargetInformationMethods(currentObj));
                }
                queryCollection.Dispose();
                searcher.Dispose();
                return newCollection;
            }
            /// <param name="DomainPortWWN">Type: uint8[]</param>
            /// <param name="HbaPortWWN">Type: uint8[]</param>
            /// <param name="InEntryCount">Type: uint32</param>
			
            public MS_SM_TargetInformationMethods_SM_GetTargetMappingReturnValue SM_GetTargetMapping(byte[] DomainPortWWN, byte[] HbaPortWWN, uint? InEntryCount)
            {
                System.Management.ManagementBaseObject inParams = PrivateManagementObject.GetMethodParameters("SM_GetTargetMapping");
                inParams["DomainPortWWN"] = DomainPortWWN;
                inParams["HbaPortWWN"] = HbaPortWWN;
                inParams["InEntryCount"] = InEntryCount;
				
                return new MS_SM_TargetInformationMethods_SM_GetTargetMappingReturnValue(PrivateManagementObject.InvokeMethod("SM_GetTargetMapping", inParams, null));
            }
			
            /// <param name="DomainPortWWN">Type: uint8[]</param>
            /// <param name="HbaPortWWN">Type: uint8[]</param>
			
            public MS_SM_TargetInformationMethods_SM_GetBindingCapabilityReturnValue SM_GetBindingCapability(byte[] DomainPortWWN, byte[] HbaPortWWN)
            {
                System.Management.ManagementBaseObject inParams = PrivateManagementObject.GetMethodParameters("SM_GetBindingCapability");
                inParams["DomainPortWWN"] = DomainPortWWN;
                inParams["HbaPortWWN"] = HbaPortWWN;
				
                return new MS_SM_TargetInformationMethods_SM_GetBindingCapabilityReturnValue(PrivateManagementObject.InvokeMethod("SM_GetBindingCapability", inParams, null));
            }
			
            /// <param name="DomainPortWWN">Type: uint8[]</param>
            /// <param name="HbaPortWWN">Type: uint8[]</param>
			
            public MS_SM_TargetInformationMethods_SM_GetBindingSupportReturnValue SM_GetBindingSupport(byte[] DomainPortWWN, byte[] HbaPortWWN)
            {
                System.Management.ManagementBaseObject inParams = PrivateManagementObject.GetMethodParameters("SM_GetBindingSupport");
                inParams["DomainPortWWN"] = DomainPortWWN;
                inParams["HbaPortWWN"] = HbaPortWWN;
				
                return new MS_SM_TargetInformationMethods_SM_GetBindingSupportReturnValue(PrivateManagementObject.InvokeMethod("SM_GetBindingSupport", inParams, null));
            }
			
            /// <param name="DomainPortWWN">Type: uint8[]</param>
            /// <param name="Flags">Type: uint32</param>
            /// <param name="HbaPortWWN">Type: uint8[]</param>
            public uint? SM_SetBindingSupport(byte[] DomainPortWWN, uint? Flags, byte[] HbaPortWWN)
            {
                System.Management.ManagementBaseObject inParams = PrivateManagementObject.GetMethodParameters("SM_SetBindingSupport");
                inParams["DomainPortWWN"] = DomainPortWWN;
                inParams["Flags"] = Flags;
                inParams["HbaPortWWN"] = HbaPortWWN;
				
                return (PrivateManagementObject.InvokeMethod("SM_SetBindingSupport", inParams, null))["HBAStatus"] as uint?;
            }
			
            /// <param name="DomainPortWWN">Type: uint8[]</param>
            /// <param name="HbaPortWWN">Type: uint8[]</param>
            /// <param name="InEntryCount">Type: uint32</param>
			
            public MS_SM_TargetInformationMethods_SM_GetPersistentBindingReturnValue SM_GetPersistentBinding(byte[] DomainPortWWN, byte[] HbaPortWWN, uint? InEntryCount)
            {
                System.Management.ManagementBaseObject inParams = PrivateManagementObject.GetMethodParameters("SM_GetPersistentBinding");
                inParams["DomainPortWWN"] = DomainPortWWN;
                inParams["HbaPortWWN"] = HbaPortWWN;
                inParams["InEntryCount"] = InEntryCount;
				
                return new MS_SM_TargetInformationMethods_SM_GetPersistentBindingReturnValue(PrivateManagementObject.InvokeMethod("SM_GetPersistentBinding", inParams, null));
            }
			
            /// <param name="DomainPortWWN">Type: uint8[]</param>
            /// <param name="Entry">Type: MS_SMHBA_BINDINGENTRY[]</param>
            /// <param name="HbaPortWWN">Type: uint8[]</param>
            /// <param name="InEntryCount">Type: uint32</param>
			
            public MS_SM_TargetInformationMethods_SM_SetPersistentBindingReturnValue SM_SetPersistentBinding(byte[] DomainPortWWN, MS_SMHBA_BINDINGENTRY[][] Entry, byte[] HbaPortWWN, uint? InEntryCount)
            {
                System.Management.ManagementBaseObject inParams = PrivateManagementObject.GetMethodParameters("SM_SetPersistentBinding");
                inParams["DomainPortWWN"] = DomainPortWWN;
                inParams["Entry"] = Entry;
                inParams["HbaPortWWN"] = HbaPortWWN;
                inParams["InEntryCount"] = InEntryCount;
				
                return new MS_SM_TargetInformationMethods_SM_SetPersistentBindingReturnValue(PrivateManagementObject.InvokeMethod("SM_SetPersistentBinding", inParams, null));
            }
			
            /// <param name="DomainPortWWN">Type: uint8[]</param>
            /// <param name="Entry">Type: MS_SMHBA_BINDINGENTRY[]</param>
            /// <param name="EntryCount">Type: uint32</param>
            /// <param name="HbaPortWWN">Type: uint8[]</param>
            public uint? SM_RemovePersistentBinding(byte[] DomainPortWWN, MS_SMHBA_BINDINGENTRY[][] Entry, uint? EntryCount, byte[] HbaPortWWN)
            {
                System.Management.ManagementBaseObject inParams = PrivateManagementObject.GetMethodParameters("SM_RemovePersistentBinding");
                inParams["DomainPortWWN"] = DomainPortWWN;
                inParams["Entry"] = Entry;
                inParams["EntryCount"] = EntryCount;
                inParams["HbaPortWWN"] = HbaPortWWN;
				
                return (PrivateManagementObject.InvokeMethod("SM_RemovePersistentBinding", inParams, null))["HBAStatus"] as uint?;
            }
			
            /// <param name="Lunit">Type: HBAScsiID</param>
			
            public MS_SM_TargetInformationMethods_SM_GetLUNStatisticsReturnValue SM_GetLUNStatistics(HBAScsiID Lunit)
            {
                System.Management.ManagementBaseObject inParams = PrivateManagementObject.GetMethodParameters("SM_GetLUNStatistics");
                inParams["Lunit"] = Lunit;
				
                return new MS_SM_TargetInformationMethods_SM_GetLUNStatisticsReturnValue(PrivateManagementObject.InvokeMethod("SM_GetLUNStatistics", inParams, null));
            }


            // __PARAMETERS class for Method SM_GetTargetMapping
			
            public class MS_SM_TargetInformationMethods_SM_GetTargetMappingReturnValue
            {
                public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
                
				// Array of [OUT] Parameter Entry of type MS_SMHBA_SCSIENTRY 
                public MS_SMHBA_SCSIENTRY[][] Entry
                {
                    get
                    {
                        return ManagementBaseObject["Entry"] as MS_SMHBA_SCSIENTRY[][];
                    }
                    set
                    {
                        ManagementBaseObject["Entry"] = value;
                    }
                }
                
				// [OUT] Parameter HBAStatus of type uint32 
                public uint? HBAStatus
                {
                    get
                    {
                        return ManagementBaseObject["HBAStatus"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["HBAStatus"] = value;
                    }
                }
                
				// [OUT] Parameter OutEntryCount of type uint32 
                public uint? OutEntryCount
                {
                    get
                    {
                        return ManagementBaseObject["OutEntryCount"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["OutEntryCount"] = value;
                    }
                }
                
				// [OUT] Parameter TotalEntryCount of type uint32 
                public uint? TotalEntryCount
                {
                    get
                    {
                        return ManagementBaseObject["TotalEntryCount"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["TotalEntryCount"] = value;
                    }
                }
                
                public MS_SM_TargetInformationMethods_SM_GetTargetMappingReturnValue(System.Management.ManagementBaseObject obj)
                {
                    ManagementBaseObject = obj;
                }
            }

            // __PARAMETERS class for Method SM_GetBindingCapability
			
            public class MS_SM_TargetInformationMethods_SM_GetBindingCapabilityReturnValue
            {
                public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
                
				// [OUT] Parameter Flags of type uint32 
                public uint? Flags
                {
                    get
                    {
                        return ManagementBaseObject["Flags"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["Flags"] = value;
                    }
                }
                
				// [OUT] Parameter HBAStatus of type uint32 
                public uint? HBAStatus
                {
                    get
                    {
                        return ManagementBaseObject["HBAStatus"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["HBAStatus"] = value;
                    }
                }
                
                public MS_SM_TargetInformationMethods_SM_GetBindingCapabilityReturnValue(System.Management.ManagementBaseObject obj)
                {
                    ManagementBaseObject = obj;
                }
            }

            // __PARAMETERS class for Method SM_GetBindingSupport
			
            public class MS_SM_TargetInformationMethods_SM_GetBindingSupportReturnValue
            {
                public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
                
				// [OUT] Parameter Flags of type uint32 
                public uint? Flags
                {
                    get
                    {
                        return ManagementBaseObject["Flags"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["Flags"] = value;
                    }
                }
                
				// [OUT] Parameter HBAStatus of type uint32 
                public uint? HBAStatus
                {
                    get
                    {
                        return ManagementBaseObject["HBAStatus"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["HBAStatus"] = value;
                    }
                }
                
                public MS_SM_TargetInformationMethods_SM_GetBindingSupportReturnValue(System.Management.ManagementBaseObject obj)
                {
                    ManagementBaseObject = obj;
                }
            }

            // __PARAMETERS class for Method SM_GetPersistentBinding
			
            public class MS_SM_TargetInformationMethods_SM_GetPersistentBindingReturnValue
            {
                public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
                
				// Array of [OUT] Parameter Entry of type MS_SMHBA_BINDINGENTRY 
                public MS_SMHBA_BINDINGENTRY[][] Entry
                {
                    get
                    {
                        return ManagementBaseObject["Entry"] as MS_SMHBA_BINDINGENTRY[][];
                    }
                    set
                    {
                        ManagementBaseObject["Entry"] = value;
                    }
                }
                
				// [OUT] Parameter HBAStatus of type uint32 
                public uint? HBAStatus
                {
                    get
                    {
                        return ManagementBaseObject["HBAStatus"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["HBAStatus"] = value;
                    }
                }
                
				// [OUT] Parameter OutEntryCount of type uint32 
                public uint? OutEntryCount
                {
                    get
                    {
                        return ManagementBaseObject["OutEntryCount"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["OutEntryCount"] = value;
                    }
                }
                
				// [OUT] Parameter TotalEntryCount of type uint32 
                public uint? TotalEntryCount
                {
                    get
                    {
                        return ManagementBaseObject["TotalEntryCount"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["TotalEntryCount"] = value;
                    }
                }
                
                public MS_SM_TargetInformationMethods_SM_GetPersistentBindingReturnValue(System.Management.ManagementBaseObject obj)
                {
                    ManagementBaseObject = obj;
                }
            }

            // __PARAMETERS class for Method SM_SetPersistentBinding
			
            public class MS_SM_TargetInformationMethods_SM_SetPersistentBindingReturnValue
            {
                public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
                
				// Array of [OUT] Parameter EntryStatus of type uint32 
                public uint?[] EntryStatus
                {
                    get
                    {
                        uint[] entryStatus = ManagementBaseObject["EntryStatus"] as uint[];
                        return entryStatus == null ? null : Array.ConvertAll(entryStatus, s => (uint?)s);
                    }
                    set
                    {
                        ManagementBaseObject["EntryStatus"] = value;
                    }
                }
                
				// [OUT] Parameter HBAStatus of type uint32 
                public uint? HBAStatus
                {
                    get
                    {
                        return ManagementBaseObject["HBAStatus"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["HBAStatus"] = value;
                    }
                }
                
				// [OUT] Parameter OutStatusCount of type uint32 
                public uint? OutStatusCount
                {
                    get
                    {
                        return ManagementBaseObject["OutStatusCount"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["OutStatusCount"] = value;
                    }
                }
                
                public MS_SM_TargetInformationMethods_SM_SetPersistentBindingReturnValue(System.Management.ManagementBaseObject obj)
                {
                    ManagementBaseObject = obj;
                }
            }

            // __PARAMETERS class for Method SM_GetLUNStatistics
			
            public class MS_SM_TargetInformationMethods_SM_GetLUNStatisticsReturnValue
            {
                public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
                
				// [OUT] Parameter HBAStatus of type uint32 
                public uint? HBAStatus
                {
                    get
                    {
                        return ManagementBaseObject["HBAStatus"] as uint?;
                    }
                    set
                    {
                        ManagementBaseObject["HBAStatus"] = value;
                    }
                }
                
				// [OUT] Parameter ProtocolStatistics of type MS_SMHBA_PROTOCOLSTATISTICS 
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
                
                public MS_SM_TargetInformationMethods_SM_GetLUNStatisticsReturnValue(System.Management.ManagementBaseObject obj)
                {
                    ManagementBaseObject = obj;
                }
            }
        }
        // MSNdis 클래스
        /// <summary>
        /// <para>The MSNdis management object gives access to instances of the MSNdis class.</para>
        /// </summary>
        /// <remarks>
        /// <para>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the inherited properties.</para>
        /// <para>SYNTAX:</para>
        /// <para>MSNdis</para>
        /// <para>DERIVATION:</para>
        /// <para>(none)</para>
        /// </remarks>
        /// <example>
        /// <code>
        /// using System;
        /// using System.Management;
        /// using System.Collections.Generic;
        /// 
        /// // Get all instances of the class and enumerate them
        /// IList&lt;MSNdis&gt; instances = MSNdis.GetInstances();
        /// foreach (MSNdis instance in instances)
        /// {
        ///     // Get/set some properties of an instance
        /// }
        /// 
        /// // Manually create the object to permit access to its methods and properties
        /// ManagementObject path = new ManagementObject("root\\WMI:MSNdis.InstanceName='instanceName'");
        /// MSNdis obj = new MSNdis(path);
        /// 
        /// </code>
        /// </example>
        public class MSNdis
        {
            private System.Management.ManagementObject PrivateManagementObject;
            public System.Management.ManagementObject ManagementObject
            {
                get
                {
                    return PrivateManagementObject;
                }
                set
                {
                    PrivateManagementObject = value;
                }
            }

            
            public MSNdis(System.Management.ManagementObject obj)
            {
                PrivateManagementObject = obj;
            }
            public static IList<MSNdis> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<MSNdis> newCollection = new List<MSNdis>();
                System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
                scope.Connect();
                string query = "select * from MSNdis";
                if (!String.IsNullOrEmpty(filter))
                {
                    query += " where " + filter;
                }
                System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                System.TimeSpan connectionTimeOut = new System.TimeSpan(0,connectTimeout,0);
                searcher.Options.Timeout = connectionTimeOut;
                System.Management.ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject currentObj in queryCollection)
                {
                    newCollection.Add(new MSNdis(currentObj));
                }
                return newCollection;
            }        }

        // MSNdis_CoDriverVersion 클래스
        /// <summary>
        /// <para>The MSNdis_CoDriverVersion management object provides a method for getting the version of the NDIS driver associated with a connection on a network adapter.</para>
        /// </summary>
        /// <remarks>
        /// <para>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the inherited properties.</para>
        /// <para>SYNTAX:</para>
        /// <para>MSNdis_CoDriverVersion</para>
        /// <para>DERIVATION:</para>
        /// <para>(none)</para>
        /// </remarks>
        /// <example>
        /// <code>
        /// using System;
        /// using System.Management;
        /// using System.Collections.Generic;
        /// 
        /// // Get all instances of the class and enumerate them
        /// IList&lt;MSNdis_CoDriverVersion&gt; instances = MSNdis_CoDriverVersion.GetInstances();
        /// foreach (MSNdis_CoDriverVersion instance in instances)
        /// {
        ///     // Get/set some properties of an instance
        ///     bool? value = instance.Active;
        ///     instance.Active = false;
        ///     string value2 = instance.InstanceName;
        ///     instance.InstanceName = "name";
        ///     uint? value3 = instance.NdisCoDriverVersion;
        /// }
        /// 
        /// // Manually create the object to permit access to its methods and properties
        /// ManagementObject path = new ManagementObject("root\\WMI:MSNdis_CoDriverVersion.InstanceName='instanceName'");
        /// MSNdis_CoDriverVersion obj = new MSNdis_CoDriverVersion(path);
        /// 
        /// </code>
        /// </example>
        public class MSNdis_CoDriverVersion
        {
            private System.Management.ManagementObject PrivateManagementObject;
            public System.Management.ManagementObject ManagementObject
            {
                get
                {
                    return PrivateManagementObject;
                }
                set
                {
                    PrivateManagementObject = value;
                }
            }
            // Property Active
            public bool? Active
            {
                get
                {
                    return PrivateManagementObject["Active"] as bool?;
                }
                set
                {
                    PrivateManagementObject["Active"] = value;
                }
            }
            
            // Property InstanceName
            public string InstanceName
            {
                get
                {
                    return PrivateManagementObject["InstanceName"] as string;
                }
                set
                {
                    PrivateManagementObject["InstanceName"] = value;
                }
            }
            
            // Property NdisCoDriverVersion
            public uint? NdisCoDriverVersion
            {
                get
                {
                    return PrivateManagementObject["NdisCoDriverVersion"] as uint?;
                }
                set
                {
                    PrivateManagementObject["NdisCoDriverVersion"] = value;
                }
            }

            
            public MSNdis_CoDriverVersion(System.Management.ManagementObject obj)
            {
                PrivateManagementObject = obj;
            }
            public static IList<MSNdis_CoDriverVersion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<MSNdis_CoDriverVersion> newCollection = new List<MSNdis_CoDriverVersion>();
                System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
                scope.Connect();
                string query = "select * from MSNdis_CoDriverVersion";
                if (!String.IsNullOrEmpty(filter))
                {
                    query += " where " + filter;
                }
                System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                System.TimeSpan connectionTimeOut = new System.TimeSpan(0,connectTimeout,0);
                searcher.Options.Timeout = connectionTimeOut;
                System.Management.ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject currentObj in queryCollection)
                {
                    newCollection.Add(new MSNdis_CoDriverVersion(currentObj));
                }
                return newCollection;
            }
        }

        // MSNdis_WmiIPSecOffloadV1_Supported 클래스
        /// <summary>
        /// <para>The MSNdis_WmiIPSecOffloadV1_Supported management object provides information about the IP Security (IPsec) version 1 offloads that are supported by the network adapter.</para>
        /// </summary>
        /// <remarks>
        /// <para>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the inherited properties.</para>
        /// <para>SYNTAX:</para>
        /// <para>MSNdis_WmiIPSecOffloadV1_Supported</para>
        /// <para>DERIVATION:</para>
        /// <para>(none)</para>
        /// </remarks>
        /// <example>
        /// <code>
        /// using System;
        /// using System.Management;
        /// using System.Collections.Generic;
        /// 
        /// // Get all instances of the class and enumerate them
        /// IList&lt;MSNdis_WmiIPSecOffloadV1_Supported&gt; instances = MSNdis_WmiIPSecOffloadV1_Supported.GetInstances();
        /// foreach (MSNdis_WmiIPSecOffloadV1_Supported instance in instances)
        /// {
        ///     // Get/set some properties of an instance
        ///     uint? value = instance.AhEspCombined;
        ///     uint? value2 = instance.Encapsulation;
        ///     uint? value3 = instance.Flags;
        ///     uint? value4 = instance.IPv4Options;
        ///     uint? value5 = instance.TransportTunnelCombined;
        /// }
        /// 
        /// // Manually create the object to permit access to its methods and properties
        /// ManagementObject path = new ManagementObject("root\\WMI:MSNdis_WmiIPSecOffloadV1_Supported.InstanceName='instanceName'");
        /// MSNdis_WmiIPSecOffloadV1_Supported obj = new MSNdis_WmiIPSecOffloadV1_Supported(path);
        /// 
        /// </code>
        /// </example>
        public class MSNdis_WmiIPSecOffloadV1_Supported
        {
            private System.Management.ManagementObject PrivateManagementObject;
            public System.Management.ManagementObject ManagementObject
            {
                get
                {
                    return PrivateManagementObject;
                }
                set
                {
                    PrivateManagementObject = value;
                }
            }
            // Property AhEspCombined
            public uint? AhEspCombined
            {
                get
                {
                    return PrivateManagementObject["AhEspCombined"] as uint?;
                }
                set
                {
                    PrivateManagementObject["AhEspCombined"] = value;
                }
            }
            
            // Property Encapsulation
            public uint? Encapsulation
            {
                get
                {
                    return PrivateManagementObject["Encapsulation"] as uint?;
                }
                set
                {
                    PrivateManagementObject["Encapsulation"] = value;
                }
            }
            
            // Property Flags
            public uint? Flags
            {
                get
                {
                    return PrivateManagementObject["Flags"] as uint?;
                }
                set
                {
                    PrivateManagementObject["Flags"] = value;
                }
            }
            
            // Property IPv4Options
            public uint? IPv4Options
            {
                get
                {
                    return PrivateManagementObject["IPv4Options"] as uint?;
                }
                set
                {
                    PrivateManagementObject["IPv4Options"] = value;
                }
            }
            
            // Property TransportTunnelCombined
            public uint? TransportTunnelCombined
            {
                get
                {
                    return PrivateManagementObject["TransportTunnelCombined"] as uint?;
                }
                set
                {
                    PrivateManagementObject["TransportTunnelCombined"] = value;
                }
            }

            
            public MSNdis_WmiIPSecOffloadV1_Supported(System.Management.ManagementObject obj)
            {
                PrivateManagementObject = obj;
            }
            public static IList<MSNdis_WmiIPSecOffloadV1_Supported> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<MSNdis_WmiIPSecOffloadV1_Supported> newCollection = new List<MSNdis_WmiIPSecOffloadV1_Supported>();
                System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
                scope.Connect();
                string query = "select * from MSNdis_WmiIPSecOffloadV1_Supported";
                if (!String.IsNullOrEmpty(filter))
                {
                    query += " where " + filter;
                }
                System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                System.TimeSpan connectionTimeOut = new System.TimeSpan(0,connectTimeout,0);
                searcher.Options.Timeout = connectionTimeOut;
                System.Management.ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject currentObj in queryCollection)
                {
                    newCollection.Add(new MSNdis_WmiIPSecOffloadV1_Supported(currentObj));
                }
                return newCollection;
            }
        }

        // MSNdis_ReceiveFilterCapabilities 클래스
        /// <summary>
        /// <para>The MSNdis_ReceiveFilterCapabilities management object provides information about the receive filtering capabilities of the network adapter.</para>
        /// </summary>
        /// <remarks>
        /// <para>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the inherited properties.</para>
        /// <para>SYNTAX:</para>
        /// <para>MSNdis_ReceiveFilterCapabilities</para>
        /// <para>DERIVATION:</para>
        /// <para>(none)</para>
        /// </remarks>
        /// <example>
        /// <code>
        /// using System;
        /// using System.Management;
        /// using System.Collections.Generic;
        /// 
        /// // Get all instances of the class and enumerate them
        /// IList&lt;MSNdis_ReceiveFilterCapabilities&gt; instances = MSNdis_ReceiveFilterCapabilities.GetInstances();
        /// foreach (MSNdis_ReceiveFilterCapabilities instance in instances)
        /// {
        ///     // Get/set some properties of an instance
        ///     uint? value = instance.EnabledFilterTypes;
        ///     uint? value2 = instance.EnabledQueueTypes;
        ///     uint? value3 = instance.Flags;
        ///     object value4 = instance.Header;
        ///     instance.Header = null;
        ///     uint? value5 = instance.MaxLookaheadSplitSize;
        ///     uint? value6 = instance.MaxMacHeaderFilters;
        ///     uint? value7 = instance.MaxQueueGroups;
        ///     uint? value8 = instance.MaxQueuesPerQueueGroup;
        ///     uint? value9 = instance.MinLookaheadSplitSize;
        ///     uint? value10 = instance.NumQueues;
        ///     uint? value11 = instance.SupportedFilterTests;
        ///     uint? value12 = instance.SupportedHeaders;
        ///     uint? value13 = instance.SupportedMacHeaderFields;
        ///     uint? value14 = instance.SupportedQueueProperties;
        /// }
        /// 
        /// // Manually create the object to permit access to its methods and properties
        /// ManagementObject path = new ManagementObject("root\\WMI:MSNdis_ReceiveFilterCapabilities.InstanceName='instanceName'");
        /// MSNdis_ReceiveFilterCapabilities obj = new MSNdis_ReceiveFilterCapabilities(path);
        /// 
        /// </code>
        /// </example>
        public class MSNdis_ReceiveFilterCapabilities
        {
            private System.Management.ManagementObject PrivateManagementObject;
            public System.Management.ManagementObject ManagementObject
            {
                get
                {
                    return PrivateManagementObject;
                }
                set
                {
                    PrivateManagementObject = value;
                }
            }
            // Property EnabledFilterTypes
            public uint? EnabledFilterTypes
            {
                get
                {
                    return PrivateManagementObject["EnabledFilterTypes"] as uint?;
                }
                set
                {
                    PrivateManagementObject["EnabledFilterTypes"] = value;
                }
            }
            
            // Property EnabledQueueTypes
            public uint? EnabledQueueTypes
            {
                get
                {
                    return PrivateManagementObject["EnabledQueueTypes"] as uint?;
                }
                set
                {
                    PrivateManagementObject["EnabledQueueTypes"] = value;
                }
            }
            
            // Property Flags
            public uint? Flags
            {
                get
                {
                    return PrivateManagementObject["Flags"] as uint?;
                }
                set
                {
                    PrivateManagementObject["Flags"] = value;
                }
            }
            
            // Property Header
            public object Header
            {
                get
                {
                    return PrivateManagementObject["Header"];
                }
                set
                {
                    PrivateManagementObject["Header"] = value;
                }
            }
            
            // Property MaxLookaheadSplitSize
            public uint? MaxLookaheadSplitSize
            {
                get
                {
                    return PrivateManagementObject["MaxLookaheadSplitSize"] as uint?;
                }
                set
                {
                    PrivateManagementObject["MaxLookaheadSplitSize"] = value;
                }
            }
            
            // Property MaxMacHeaderFilters
            public uint? MaxMacHeaderFilters
            {
                get
                {
                    return PrivateManagementObject["MaxMacHeaderFilters"] as uint?;
                }
                set
                {
                    PrivateManagementObject["MaxMacHeaderFilters"] = value;
                }
            }
            
            // Property MaxQueueGroups
            public uint? MaxQueueGroups
            {
                get
                {
                    return PrivateManagementObject["MaxQueueGroups"] as uint?;
                }
                set
                {
                    PrivateManagementObject["MaxQueueGroups"] = value;
                }
            }
            
            // Property MaxQueuesPerQueueGroup
            public uint? MaxQueuesPerQueueGroup
            {
                get
                {
                    return PrivateManagementObject["MaxQueuesPerQueueGroup"] as uint?;
                }
                set
                {
                    PrivateManagementObject["MaxQueuesPerQueueGroup"] = value;
                }
            }
            
            // Property MinLookaheadSplitSize
            public uint? MinLookaheadSplitSize
            {
                get
                {
                    return PrivateManagementObject["MinLookaheadSplitSize"] as uint?;
                }
                set
                {
                    PrivateManagementObject["MinLookaheadSplitSize"] = value;
                }
            }
            
            // Property NumQueues
            public uint? NumQueues
            {
                get
                {
                    return PrivateManagementObject["NumQueues"] as uint?;
                }
                set
                {
                    PrivateManagementObject["NumQueues"] = value;
                }
            }
            
            // Property SupportedFilterTests
            public uint? SupportedFilterTests
            {
                get
                {
                    return PrivateManagementObject["SupportedFilterTests"] as uint?;
                }
                set
                {
                    PrivateManagementObject["SupportedFilterTests"] = value;
                }
            }
            
            // Property SupportedHeaders
            public uint? SupportedHeaders
            {
                get
                {
                    return PrivateManagementObject["SupportedHeaders"] as uint?;
                }
                set
                {
                    PrivateManagementObject["SupportedHeaders"] = value;
                }
            }
            
            // Property SupportedMacHeaderFields
            public uint? SupportedMacHeaderFields
            {
                get
                {
                    return PrivateManagementObject["SupportedMacHeaderFields"] as uint?;
                }
                set
                {
                    PrivateManagementObject["SupportedMacHeaderFields"] = value;
                }
            }
            
            // Property SupportedQueueProperties
            public uint? SupportedQueueProperties
            {
                get
                {
                    return PrivateManagementObject["SupportedQueueProperties"] as uint?;
                }
                set
                {
                    PrivateManagementObject["SupportedQueueProperties"] = value;
                }
            }

            
            public MSNdis_ReceiveFilterCapabilities(System.Management.ManagementObject obj)
            {
                PrivateManagementObject = obj;
            }
            public static IList<MSNdis_ReceiveFilterCapabilities> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<MSNdis_ReceiveFilterCapabilities> newCollection = new List<MSNdis_ReceiveFilterCapabilities>();
                System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
                scope.Connect();
                string query = "select * from MSNdis_ReceiveFilterCapabilities";
                if (!String.IsNullOrEmpty(filter))
                {
                    query += " where " + filter;
                }
                System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                System.TimeSpan connectionTimeOut = new System.TimeSpan(0,connectTimeout,0);
                searcher.Options.Timeout = connectionTimeOut;
                System.Management.ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject currentObj in queryCollection)
                {
                    newCollection.Add(new MSNdis_ReceiveFilterCapabilities(currentObj));
                }
                return newCollection;
            }
        }

        // MSNdis_DriverVersion 클래스
        /// <summary>
        /// <para>The MSNdis_DriverVersion management object provides a method for getting the version of the NDIS driver on a network adapter.</para>
        /// </summary>
        /// <remarks>
        /// <para>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the inherited properties.</para>
        /// <para>SYNTAX:</para>
        /// <para>MSNdis_DriverVersion</para>
        /// <para>DERIVATION:</para>
        /// <para>(none)</para>
        /// </remarks>
        /// <example>
        /// <code>
        /// using System;
        /// using System.Management;
        /// using System.Collections.Generic;
        /// 
        /// // Get all instances of the class and enumerate them
        /// IList&lt;MSNdis_DriverVersion&gt; instances = MSNdis_DriverVersion.GetInstances();
        /// foreach (MSNdis_DriverVersion instance in instances)
        /// {
        ///     // Get/set some properties of an instance
        ///     bool? value = instance.Active;
        ///     instance.Active = false;
        ///     string value2 = instance.InstanceName;
        ///     instance.InstanceName = "name";
        ///     uint? value3 = instance.NdisDriverVersion;
        /// }
        /// 
        /// // Manually create the object to permit access to its methods and properties
        /// ManagementObject path = new ManagementObject("root\\WMI:MSNdis_DriverVersion.InstanceName='instanceName'");
        /// MSNdis_DriverVersion obj = new MSNdis_DriverVersion(path);
        /// 
        /// </code>
        /// </example>
        public class MSNdis_DriverVersion
        {
            private System.Management.ManagementObject PrivateManagementObject;
            public System.Management.ManagementObject ManagementObject
            {
                get
                {
                    return PrivateManagementObject;
                }
                set
                {
                    PrivateManagementObject = value;
                }
            }
            // Property Active
            public bool? Active
            {
                get
                {
                    return PrivateManagementObject["Active"] as bool?;
                }
                set
                {
                    PrivateManagementObject["Active"] = value;
                }
            }
            
            // Property InstanceName
            public string InstanceName
            {
                get
                {
                    return PrivateManagementObject["InstanceName"] as string;
                }
                set
                {
                    PrivateManagementObject["InstanceName"] = value;
                }
            }
            
            // Property NdisDriverVersion
            public uint? NdisDriverVersion
            {
                get
                {
                    return PrivateManagementObject["NdisDriverVersion"] as uint?;
                }
                set
                {
                    PrivateManagementObject["NdisDriverVersion"] = value;
                }
            }

            
            public MSNdis_DriverVersion(System.Management.ManagementObject obj)
            {
                PrivateManagementObject = obj;
            }
            public static IList<MSNdis_DriverVersion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<MSNdis_DriverVersion> newCollection = new List<MSNdis_DriverVersion>();
                System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
                scope.Connect();
                string query = "select * from MSNdis_DriverVersion";
                if (!String.IsNullOrEmpty(filter))
                {
                    query += " where " + filter;
                }
                System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                System.TimeSpan connectionTimeOut = new System.TimeSpan(0,connectTimeout,0);
                searcher.Options.Timeout = connectionTimeOut;
                System.Management.ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject currentObj in queryCollection)
                {
                    newCollection.Add(new MSNdis_DriverVersion(currentObj));
                }
                return newCollection;
            }
        }

        // MSNdis_80211_ReceiveAntennaSelected 클래스
        /// <summary>
        /// <para>The MSNdis_80211_ReceiveAntennaSelected management object provides a method for getting the selected antenna on a wireless network adapter.</para>
        /// </summary>
        /// <remarks>
        /// <para>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the inherited properties.</para>
        /// <para>SYNTAX:</para>
        /// <para>MSNdis_80211_ReceiveAntennaSelected</para>
        /// <para>DERIVATION:</para>
        /// <para>(none)</para>
        /// </remarks>
        /// <example>
        /// <code>
        /// using System;
        /// using System.Management;
        /// using System.Collections.Generic;
        /// 
        /// // Get all instances of the class and enumerate them
        /// IList&lt;MSNdis_80211_ReceiveAntennaSelected&gt; instances = MSNdis_80211_ReceiveAntennaSelected.GetInstances();
        /// foreach (MSNdis_80211_ReceiveAntennaSelected instance in instances)
        /// {
        ///     // Get/set some properties of an instance
        ///     bool? value = instance.Active;
        ///     instance.Active = false;
        ///     string value2 = instance.InstanceName;
        ///     instance.InstanceName = "name";
        ///     uint? value3 = instance.Ndis80211ReceiveAntennaSelected;
        /// }
        /// 
        /// // Manually create the object to permit access to its methods and properties
        /// ManagementObject path = new ManagementObject("root\\WMI:MSNdis_80211_ReceiveAntennaSelected.InstanceName='instanceName'");
        /// MSNdis_80211_ReceiveAntennaSelected obj = new MSNdis_80211_ReceiveAntennaSelected(path);
        /// 
        /// </code>
        /// </example>
        public class MSNdis_80211_ReceiveAntennaSelected
        {
            private System.Management.ManagementObject PrivateManagementObject;
            public System.Management.ManagementObject ManagementObject
            {
                get
                {
                    return PrivateManagementObject;
                }
                set
                {
                    PrivateManagementObject = value;
                }
            }
            // Property Active
            public bool? Active
            {
                get
                {
                    return PrivateManagementObject["Active"] as bool?;
                }
                set
                {
                    PrivateManagementObject["Active"] = value;
                }
            }
            
            // Property InstanceName
            public string InstanceName
            {
                get
                {
                    return PrivateManagementObject["InstanceName"] as string;
                }
                set
                {
                    PrivateManagementObject["InstanceName"] = value;
                }
            }
            
            // Property Ndis80211ReceiveAntennaSelected
            public uint? Ndis80211ReceiveAntennaSelected
            {
                get
                {
                    return PrivateManagementObject["Ndis80211ReceiveAntennaSelected"] as uint?;
                }
                set
                {
                    PrivateManagementObject["Ndis80211ReceiveAntennaSelected"] = value;
                }
            }

            
            public MSNdis_80211_ReceiveAntennaSelected(System.Management.ManagementObject obj)
            {
                PrivateManagementObject = obj;
            }
            public static IList<MSNdis_80211_ReceiveAntennaSelected> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<MSNdis_80211_ReceiveAntennaSelected> newCollection = new List<MSNdis_80211_ReceiveAntennaSelected>();
                System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
                scope.Connect();
                string query = "select * from MSNdis_80211_ReceiveAntennaSelected";
                if (!String.IsNullOrEmpty(filter))
                {
                    query += " where " + filter;
                }
                System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                System.TimeSpan connectionTimeOut = new System.TimeSpan(0,connectTimeout,0);
                searcher.Options.Timeout = connectionTimeOut;
                System.Management.ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject currentObj in queryCollection)
                {
                    newCollection.Add(new MSNdis_80211_ReceiveAntennaSelected(currentObj));
                }
                return newCollection;
            }
        }

        // MSNdis_EthernetPermanentAddress 클래스
        /// <summary>
        /// <para>The MSNdis_EthernetPermanentAddress management object provides a method for getting the permanent MAC address of an Ethernet adapter.</para>
        /// </summary>
        /// <remarks>
        /// <para>The following syntax is simplified from Managed Object Format (MOF) code and includes all of the inherited properties.</para>
        /// <para>SYNTAX:</para>
        /// <para>MSNdis_EthernetPermanentAddress</para>
        /// <para>DERIVATION:</para>
        /// <para>(none)</para>
        /// </remarks>
        /// <example>
        /// <code>
        /// using System;
        /// using System.Management;
        /// using System.Collections.Generic;
        /// 
        /// // Get all instances of the class and enumerate them
        /// IList&lt;MSNdis_EthernetPermanentAddress&gt; instances = MSNdis_EthernetPermanentAddress.GetInstances();
        /// foreach (MSNdis_EthernetPermanentAddress instance in instances)
        /// {
        ///     // Get/set some properties of an instance
        ///     bool? value = instance.Active;
        ///     instance.Active = false;
        ///     string value2 = instance.InstanceName;
        ///     instance.InstanceName = "name";
        ///     object value3 = instance.NdisPermanentAddress;
        /// }
        /// 
        /// // Manually create the object to permit access to its methods and properties
        /// ManagementObject path = new ManagementObject("root\\WMI:MSNdis_EthernetPermanentAddress.InstanceName='instanceName'");
        /// MSNdis_EthernetPermanentAddress obj = new MSNdis_EthernetPermanentAddress(path);
        /// 
        /// </code>
        /// </example>
        public class MSNdis_EthernetPermanentAddress
        {
            private System.Management.ManagementObject PrivateManagementObject;
            public System.Management.ManagementObject ManagementObject
            {
                get
                {
                    return PrivateManagementObject;
                }
                set
                {
                    PrivateManagementObject = value;
                }
            }
            // Property Active
            public bool? Active
            {
                get
                {
                    return PrivateManagementObject["Active"] as bool?;
                }
                set
                {
                    PrivateManagementObject["Active"] = value;
                }
            }
            
            // Property InstanceName
            public string InstanceName
            {
                get
                {
                    return PrivateManagementObject["InstanceName"] as string;
                }
                set
                {
                    PrivateManagementObject["InstanceName"] = value;
                }
            }
            
            // Property NdisPermanentAddress
            public object NdisPermanentAddress
            {
                get
                {
                    return PrivateManagementObject["NdisPermanentAddress"];
                }
                set
                {
                    PrivateManagementObject["NdisPermanentAddress"] = value;
                }
            }

            
            public MSNdis_EthernetPermanentAddress(System.Management.ManagementObject obj)
            {
                PrivateManagementObject = obj;
            }
            public static IList<MSNdis_EthernetPermanentAddress> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                List<MSNdis_EthernetPermanentAddress> newCollection = new List<MSNdis_EthernetPermanentAddress>();
                System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
                scope.Connect();
                string query = "select * from MSNdis_EthernetPermanentAddress";
                if (!String.IsNullOrEmpty(filter))
                {
                    query += " where " + filter;
                }
                System.Management.ObjectQuery q = new System.Management.ObjectQuery(query);
                System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, q);
                System.TimeSpan connectionTimeOut = new System.TimeSpan(0,connectTimeout,0);
                searcher.Options.Timeout = connectionTimeOut;
                System.Management.ManagementObjectCollection queryCollection = searcher.Get();
                foreach (ManagementObject currentObj in queryCollection)
                {
                    newCollection.Add(new MSNdis_EthernetPermanentAddress(currentObj));
                }
                return newCollection;
            }
        }
    }
}
