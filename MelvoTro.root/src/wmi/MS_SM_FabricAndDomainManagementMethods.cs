/*
 * Wraps one instance of the MS_SM_FabricAndDomainManagementMethods WMI class in root\WMI and
 * exposes its provider methods as typed C# calls. GetInstances finds instances by WQL query, and
 * each invoke method then follows the same three steps on the wrapped ManagementObject: fetch the
 * method's input-parameter object by name, copy each argument into it by name, and call
 * InvokeMethod. SM_SendTEST and SM_SetRNIDMgmtInfo return the HBAStatus output directly; the other
 * methods hand the whole output-parameter object to a nested ReturnValue class whose properties
 * read results from it by name. Apart from the wrapped ManagementObject, no state is kept between
 * calls.
 */
namespace MelvoTro.root.wmi {
    
    /// <summary>
    /// https://docs.microsoft.com/en-us/previous-versions/windows/desktop/fcadapterwmi/ms-sm-fabricanddomainanagementmethods
    /// </summary>
    public class MS_SM_FabricAndDomainManagementMethods {
    
        /// <summary>
        /// Create a new MS_SM_FabricAndDomainManagementMethods object.
        /// </summary>
        /// <param name="obj">ManagementObject.</param>
        public MS_SM_FabricAndDomainManagementMethods(System.Management.ManagementObject obj) {
            // obj is stored without a null check; each invoke method calls GetMethodParameters on
            // it, so a null instance fails at the first such call.
            ManagementObject = obj;
        }

        /// <summary>
        /// Gets the underlying ManagementObject.
        /// </summary>
        public System.Management.ManagementObject ManagementObject {
            // Settable, so the wrapper can be pointed at another instance; each later method call
            // uses whichever object is stored at that moment.
            get;
            set;
        }

        /// <summary>
        /// Retrieve all instances of MS_SM_FabricAndDomainManagementMethods classes.
        /// </summary>
        /// <param name="computerName">Computer to connect. Default is local computer.</param>
        /// <param name="filter">Filter clause(without "where" keyword) to limit instances.</param>
        /// <param name="connectTimeout">Connection timeout in minutes. Default is 20 minutes.</param>
        /// <returns>MS_SM_FabricAndDomainManagementMethods classes collection.</returns>
        public static System.Collections.Generic.IList<MS_SM_FabricAndDomainManagementMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // Instances are appended in enumeration order; when the query matches nothing the list
            // comes back empty rather than null.
            System.Collections.Generic.List<MS_SM_FabricAndDomainManagementMethods> retVal = new System.Collections.Generic.List<MS_SM_FabricAndDomainManagementMethods>();
            // Built by concatenation: the default "." gives \\.\Root\WMI, the local machine, while
            // "srv01" gives \\srv01\Root\WMI; no other namespace can be chosen through this
            // method.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(("\\\\" 
                            + (computerName + "\\Root\\WMI")));
            // Connect runs before the query exists, so a bad host name or an unreachable namespace
            // throws here and no searcher is created.
            scope.Connect();
            string subpath = "select * from MS_SM_FabricAndDomainManagementMethods";
            // The filter is appended verbatim after " where ", so "Active = TRUE" produces select
            // * from MS_SM_FabricAndDomainManagementMethods where Active = TRUE; null or empty
            // skips the clause, and malformed text only fails when the query runs.
            if (!System.String.IsNullOrEmpty(filter)) {
                subpath = subpath + " where " + filter;
            }
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(subpath);
            // Both the searcher and the result collection sit in using blocks, so they are
            // disposed when the loop finishes or an exception leaves it; retVal keeps the
            // ManagementObject references added before that point.
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query)) {
                // Minutes, not seconds: connectTimeout 5 becomes a five-minute TimeSpan, set on
                // the searcher's options after Connect has already completed.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); // timeout = default 20 minutes
                using (System.Management.ManagementObjectCollection results = searcher.Get()) {
                    foreach (System.Management.ManagementObject obj in results) {
                        // Each enumerated instance gets its own wrapper, so a method invoked on
                        // one wrapper acts on that instance only.
                        retVal.Add(new MS_SM_FabricAndDomainManagementMethods(obj));
                    }
                }
            }
            // Nothing is caught, so an exception from Connect, Get or enumeration reaches the
            // caller and no partial list is returned.
            return retVal;
        }
    
        /// <summary>
        /// MS_SM_FabricAndDomainManagementMethods.Active.
        /// </summary>
        /// <value>WmiGenericLib.Boolean value for <c>Active</c>.</value>
        [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.Active")]
        public System.Nullable<bool> Active {
            get {
                // The as-cast gives a bool only when WMI boxed a bool; an empty value or any other
                // boxed type comes back as null.
                return (ManagementObject.Properties["Active"].Value as System.Nullable<bool>);
            }
            set {
                // Assigning changes only the local property bag of the wrapped object; this class
                // calls nothing that writes it back to the provider.
                ManagementObject.Properties["Active"].Value = value;
            }
        }
    
        /// <summary>
        /// MS_SM_FabricAndDomainManagementMethods.InstanceName.
        /// </summary>
        /// <value>System.String value for <c>InstanceName</c>.</value>
        [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.InstanceName")]
        public string InstanceName {
            get {
                // A non-string value, or no value at all, comes back as null through the as-cast.
                return (ManagementObject.Properties["InstanceName"].Value as string);
            }
            set {
                ManagementObject.Properties["InstanceName"].Value = value;
            }
        }

        /// <summary>
        /// Invokes the SM_SendTEST method.
        /// </summary>
        /// <param name="DestFCID">UInt32 input parameter DestFCID.</param>
        /// <param name="DestWWN">Byte[] input parameter DestWWN.</param>
        /// <param name="HbaPortWWN">Byte[] input parameter HbaPortWWN.</param>
        /// <param name="ReqBuffer">Byte[] input parameter ReqBuffer.</param>
        /// <param name="ReqBufferSize">UInt32 input parameter ReqBufferSize.</param>
        public System.Nullable<uint> SM_SendTEST(System.Nullable<uint> DestFCID, byte[] DestWWN, byte[] HbaPortWWN, byte[] ReqBuffer, System.Nullable<uint> ReqBufferSize) {
            // GetMethodParameters returns the input-parameter object defined for SM_SendTEST; each
            // argument below is written into it under its exact WMI parameter name.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendTEST");
            // A null Nullable<uint> boxes to a null reference, so passing null sets DestFCID to
            // null in the call rather than to zero.
            methodParams["DestFCID"] = DestFCID;
            methodParams["DestWWN"] = DestWWN;
            methodParams["HbaPortWWN"] = HbaPortWWN;
            // ReqBuffer and ReqBufferSize are forwarded as given; nothing here compares
            // ReqBufferSize with ReqBuffer.Length, so the caller keeps them consistent, for
            // example a 16-byte buffer with ReqBufferSize 16.
            methodParams["ReqBuffer"] = ReqBuffer;
            methodParams["ReqBufferSize"] = ReqBufferSize;
            // The options argument is null, so default invocation options apply; the call is
            // synchronous and returns the output-parameter object once the provider finishes.
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendTEST", methodParams, null);
            // Only HBAStatus is read from the output; it is null when the provider leaves it unset
            // or boxes it as a type other than uint.
            return (outParams.Properties["HBAStatus"].Value as System.Nullable<uint>);
        }
    
        /// <summary>
        /// Invokes the SM_SendECHO method.
        /// </summary>
        /// <param name="DestFCID">UInt32 input parameter DestFCID.</param>
        /// <param name="DestWWN">Byte[] input parameter DestWWN.</param>
        /// <param name="HbaPortWWN">Byte[] input parameter HbaPortWWN.</param>
        /// <param name="InRespBufferMaxSize">UInt32 input parameter InRespBufferMaxSize.</param>
        /// <param name="ReqBuffer">Byte[] input parameter ReqBuffer.</param>
        /// <param name="ReqBufferSize">UInt32 input parameter ReqBufferSize.</param>
        public MS_SM_FabricAndDomainManagementMethods_SM_SendECHOReturnValue SM_SendECHO(System.Nullable<uint> DestFCID, byte[] DestWWN, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, byte[] ReqBuffer, System.Nullable<uint> ReqBufferSize) {
            // Same fetch, fill and invoke sequence as SM_SendTEST, with InRespBufferMaxSize added
            // as a sixth input.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendECHO");
            methodParams["DestFCID"] = DestFCID;
            methodParams["DestWWN"] = DestWWN;
            methodParams["HbaPortWWN"] = HbaPortWWN;
            // InRespBufferMaxSize is passed through untouched; this method neither allocates nor
            // sizes a response buffer, and any response bytes arrive inside the output object.
            methodParams["InRespBufferMaxSize"] = InRespBufferMaxSize;
            methodParams["ReqBuffer"] = ReqBuffer;
            methodParams["ReqBufferSize"] = ReqBufferSize;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendECHO", methodParams, null);
            // The output object is not read here; it is wrapped whole, and the wrapper's
            // properties read from it each time they are accessed.
            return new MS_SM_FabricAndDomainManagementMethods_SM_SendECHOReturnValue(outParams);
        }
    
        /// <summary>
        /// Invokes the SM_SendSMPPassThru method.
        /// </summary>
        /// <param name="DestPortWWN">Byte[] input parameter DestPortWWN.</param>
        /// <param name="DomainPortWWN">Byte[] input parameter DomainPortWWN.</param>
        /// <param name="HbaPortWWN">Byte[] input parameter HbaPortWWN.</param>
        /// <param name="InRespBufferMaxSize">UInt32 input parameter InRespBufferMaxSize.</param>
        /// <param name="ReqBuffer">Byte[] input parameter ReqBuffer.</param>
        /// <param name="ReqBufferSize">UInt32 input parameter ReqBufferSize.</param>
        public MS_SM_FabricAndDomainManagementMethods_SM_SendSMPPassThruReturnValue SM_SendSMPPassThru(byte[] DestPortWWN, byte[] DomainPortWWN, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, byte[] ReqBuffer, System.Nullable<uint> ReqBufferSize) {
            // The destination is named only by byte-array WWNs here, with no FCID argument; a null
            // array sets that parameter to null.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendSMPPassThru");
            methodParams["DestPortWWN"] = DestPortWWN;
            methodParams["DomainPortWWN"] = DomainPortWWN;
            methodParams["HbaPortWWN"] = HbaPortWWN;
            methodParams["InRespBufferMaxSize"] = InRespBufferMaxSize;
            methodParams["ReqBuffer"] = ReqBuffer;
            methodParams["ReqBufferSize"] = ReqBufferSize;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendSMPPassThru", methodParams, null);
            // This result type adds TotalRespBufferSize next to OutRespBufferSize, which the
            // SM_SendECHO result type does not expose.
            return new MS_SM_FabricAndDomainManagementMethods_SM_SendSMPPassThruReturnValue(outParams);
        }
    
        /// <summary>
        /// Invokes the SM_SendCTPassThru method.
        /// </summary>
        /// <param name="HbaPortWWN">Byte[] input parameter HbaPortWWN.</param>
        /// <param name="InRespBufferMaxSize">UInt32 input parameter InRespBufferMaxSize.</param>
        /// <param name="ReqBuffer">Byte[] input parameter ReqBuffer.</param>
        /// <param name="ReqBufferSize">UInt32 input parameter ReqBufferSize.</param>
        public MS_SM_FabricAndDomainManagementMethods_SM_SendCTPassThruReturnValue SM_SendCTPassThru(byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, byte[] ReqBuffer, System.Nullable<uint> ReqBufferSize) {
            // Only the HBA port WWN and the request are sent; this call takes no destination WWN,
            // FCID or domain argument.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendCTPassThru");
            methodParams["HbaPortWWN"] = HbaPortWWN;
            methodParams["InRespBufferMaxSize"] = InRespBufferMaxSize;
            methodParams["ReqBuffer"] = ReqBuffer;
            methodParams["ReqBufferSize"] = ReqBufferSize;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendCTPassThru", methodParams, null);
            // The returned wrapper has the same four properties as the SMP pass-through result,
            // each read by name from this call's own output object.
            return new MS_SM_FabricAndDomainManagementMethods_SM_SendCTPassThruReturnValue(outParams);
        }
    
        /// <summary>
        /// Invokes the SM_GetRNIDMgmtInfo method.
        /// </summary>
        public MS_SM_FabricAndDomainManagementMethods_SM_GetRNIDMgmtInfoReturnValue SM_GetRNIDMgmtInfo() {
            // No inputs are set, so the parameter object from GetMethodParameters goes to
            // InvokeMethod unchanged.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_GetRNIDMgmtInfo");
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_GetRNIDMgmtInfo", methodParams, null);
            // The result wrapper exposes HBAStatus and MgmtInfo instead of buffer sizes and
            // response bytes.
            return new MS_SM_FabricAndDomainManagementMethods_SM_GetRNIDMgmtInfoReturnValue(outParams);
        }
    
        /// <summary>
        /// Invokes the SM_SetRNIDMgmtInfo method.
        /// </summary>
        /// <param name="MgmtInfo">HBAFC3MgmtInfo input parameter MgmtInfo.</param>
        public System.Nullable<uint> SM_SetRNIDMgmtInfo(HBAFC3MgmtInfo MgmtInfo) {
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SetRNIDMgmtInfo");
            // MgmtInfo is the only input, and the argument is assigned to that parameter exactly
            // as passed.
            methodParams["MgmtInfo"] = MgmtInfo;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SetRNIDMgmtInfo", methodParams, null);
            // As in SM_SendTEST, the status is returned directly; null means the output lacked a
            // uint HBAStatus.
            return (outParams.Properties["HBAStatus"].Value as System.Nullable<uint>);
        }
    
        /// <summary>
        /// Invokes the SM_SendRNID method.
        /// </summary>
        /// <param name="DestFCID">UInt32 input parameter DestFCID.</param>
        /// <param name="DestWWN">Byte[] input parameter DestWWN.</param>
        /// <param name="HbaPortWWN">Byte[] input parameter HbaPortWWN.</param>
        /// <param name="InRespBufferMaxSize">UInt32 input parameter InRespBufferMaxSize.</param>
        /// <param name="NodeIdDataFormat">UInt32 input parameter NodeIdDataFormat.</param>
        public MS_SM_FabricAndDomainManagementMethods_SM_SendRNIDReturnValue SM_SendRNID(System.Nullable<uint> DestFCID, byte[] DestWWN, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, System.Nullable<uint> NodeIdDataFormat) {
            // Five inputs are set; NodeIdDataFormat, like DestFCID and InRespBufferMaxSize, is a
            // Nullable<uint>, and a null value sets the parameter to null.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendRNID");
            methodParams["DestFCID"] = DestFCID;
            methodParams["DestWWN"] = DestWWN;
            methodParams["HbaPortWWN"] = HbaPortWWN;
            methodParams["InRespBufferMaxSize"] = InRespBufferMaxSize;
            methodParams["NodeIdDataFormat"] = NodeIdDataFormat;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendRNID", methodParams, null);
            // Wrapped whole, so the caller reads HBAStatus, both sizes and RespBuffer from the
            // returned object.
            return new MS_SM_FabricAndDomainManagementMethods_SM_SendRNIDReturnValue(outParams);
        }
    
        /// <summary>
        /// Invokes the SM_SendRPL method.
        /// </summary>
        /// <param name="AgentDomain">UInt32 input parameter AgentDomain.</param>
        /// <param name="AgentWWN">Byte[] input parameter AgentWWN.</param>
        /// <param name="HbaPortWWN">Byte[] input parameter HbaPortWWN.</param>
        /// <param name="InRespBufferMaxSize">UInt32 input parameter InRespBufferMaxSize.</param>
        /// <param name="PortIndex">UInt32 input parameter PortIndex.</param>
        public MS_SM_FabricAndDomainManagementMethods_SM_SendRPLReturnValue SM_SendRPL(System.Nullable<uint> AgentDomain, byte[] AgentWWN, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, System.Nullable<uint> PortIndex) {
            // The agent is addressed by AgentDomain together with AgentWWN, and PortIndex is
            // forwarded without any range check.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendRPL");
            methodParams["AgentDomain"] = AgentDomain;
            methodParams["AgentWWN"] = AgentWWN;
            methodParams["HbaPortWWN"] = HbaPortWWN;
            methodParams["InRespBufferMaxSize"] = InRespBufferMaxSize;
            methodParams["PortIndex"] = PortIndex;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendRPL", methodParams, null);
            // Each call builds a fresh result wrapper around its own output object, so results
            // from two calls never share state.
            return new MS_SM_FabricAndDomainManagementMethods_SM_SendRPLReturnValue(outParams);
        }
    
        /// <summary>
        /// Invokes the SM_SendRPS method.
        /// </summary>
        /// <param name="AgentDomain">UInt32 input parameter AgentDomain.</param>
        /// <param name="AgentWWN">Byte[] input parameter AgentWWN.</param>
        /// <param name="HbaPortWWN">Byte[] input parameter HbaPortWWN.</param>
        /// <param name="InRespBufferMaxSize">UInt32 input parameter InRespBufferMaxSize.</param>
        /// <param name="ObjectPortNumber">UInt32 input parameter ObjectPortNumber.</param>
        /// <param name="ObjectWWN">Byte[] input parameter ObjectWWN.</param>
        public MS_SM_FabricAndDomainManagementMethods_SM_SendRPSReturnValue SM_SendRPS(System.Nullable<uint> AgentDomain, byte[] AgentWWN, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, System.Nullable<uint> ObjectPortNumber, byte[] ObjectWWN) {
            // Six inputs are set, the most of any method here; ObjectPortNumber and ObjectWWN are
            // forwarded as given, with no check that either is present.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendRPS");
            methodParams["AgentDomain"] = AgentDomain;
            methodParams["AgentWWN"] = AgentWWN;
            methodParams["HbaPortWWN"] = HbaPortWWN;
            methodParams["InRespBufferMaxSize"] = InRespBufferMaxSize;
            methodParams["ObjectPortNumber"] = ObjectPortNumber;
            methodParams["ObjectWWN"] = ObjectWWN;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendRPS", methodParams, null);
            // The RPS result exposes the same four properties as the RPL result, read from this
            // call's output.
            return new MS_SM_FabricAndDomainManagementMethods_SM_SendRPSReturnValue(outParams);
        }
    
        /// <summary>
        /// Invokes the SM_SendSRL method.
        /// </summary>
        /// <param name="Domain">UInt32 input parameter Domain.</param>
        /// <param name="HbaPortWWN">Byte[] input parameter HbaPortWWN.</param>
        /// <param name="InRespBufferMaxSize">UInt32 input parameter InRespBufferMaxSize.</param>
        /// <param name="WWN">Byte[] input parameter WWN.</param>
        public MS_SM_FabricAndDomainManagementMethods_SM_SendSRLReturnValue SM_SendSRL(System.Nullable<uint> Domain, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, byte[] WWN) {
            // Domain and WWN are set separately; nothing here checks that the two agree or that
            // WWN is non-null.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendSRL");
            methodParams["Domain"] = Domain;
            methodParams["HbaPortWWN"] = HbaPortWWN;
            methodParams["InRespBufferMaxSize"] = InRespBufferMaxSize;
            methodParams["WWN"] = WWN;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendSRL", methodParams, null);
            // HBAStatus in the returned wrapper is the place to check whether the provider
            // reported success.
            return new MS_SM_FabricAndDomainManagementMethods_SM_SendSRLReturnValue(outParams);
        }
    
        /// <summary>
        /// Invokes the SM_SendLIRR method.
        /// </summary>
        /// <param name="DestWWN">Byte[] input parameter DestWWN.</param>
        /// <param name="Function">Byte input parameter Function.</param>
        /// <param name="InRespBufferMaxSize">UInt32 input parameter InRespBufferMaxSize.</param>
        /// <param name="SourceWWN">Byte[] input parameter SourceWWN.</param>
        /// <param name="Type">Byte input parameter Type.</param>
        public MS_SM_FabricAndDomainManagementMethods_SM_SendLIRRReturnValue SM_SendLIRR(byte[] DestWWN, byte Function, System.Nullable<uint> InRespBufferMaxSize, byte[] SourceWWN, byte Type) {
            // Function and Type are plain bytes, not Nullable, so each call sends a concrete
            // value, 0 included; InRespBufferMaxSize is the only scalar input that can be sent as
            // null. This method takes SourceWWN where the others take HbaPortWWN.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendLIRR");
            methodParams["DestWWN"] = DestWWN;
            methodParams["Function"] = Function;
            methodParams["InRespBufferMaxSize"] = InRespBufferMaxSize;
            methodParams["SourceWWN"] = SourceWWN;
            methodParams["Type"] = Type;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendLIRR", methodParams, null);
            // The output is wrapped with the same four properties as the other send methods.
            return new MS_SM_FabricAndDomainManagementMethods_SM_SendLIRRReturnValue(outParams);
        }
    
        /// <summary>
        /// Invokes the SM_SendRLS method.
        /// </summary>
        /// <param name="DestWWN">Byte[] input parameter DestWWN.</param>
        /// <param name="HbaPortWWN">Byte[] input parameter HbaPortWWN.</param>
        /// <param name="InRespBufferMaxSize">UInt32 input parameter InRespBufferMaxSize.</param>
        public MS_SM_FabricAndDomainManagementMethods_SM_SendRLSReturnValue SM_SendRLS(byte[] DestWWN, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize) {
            // With three inputs this is the smallest send call; DestWWN and HbaPortWWN are both
            // byte arrays passed as given.
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SM_SendRLS");
            methodParams["DestWWN"] = DestWWN;
            methodParams["HbaPortWWN"] = HbaPortWWN;
            methodParams["InRespBufferMaxSize"] = InRespBufferMaxSize;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SM_SendRLS", methodParams, null);
            // The result is read later through the returned wrapper, not inside this method.
            return new MS_SM_FabricAndDomainManagementMethods_SM_SendRLSReturnValue(outParams);
        }

        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_SendECHO method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_SendECHOReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_SendECHOReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_SendECHOReturnValue(System.Management.ManagementBaseObject obj) {
                // Stores the output-parameter object from InvokeMethod; nothing is copied out, so
                // each property below reads from it when accessed.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                // Replacing this object changes what every property of this wrapper reports from
                // then on.
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    // WMI uint32 values box as UInt32, so the as-cast succeeds for a normal status
                    // and yields null only when the value is missing or of another type.
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>OutRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize")]
            public System.Nullable<uint> OutRespBufferSize {
                get {
                    // Read by name on each access; this wrapper does not compare it with
                    // RespBuffer.Length, so a consumer that relies on both checks them itself.
                    return (ManagementBaseObject.Properties["OutRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["OutRespBufferSize"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.RespBuffer.
            /// </summary>
            /// <value>WmiGenericLib.UInt8[] value for <c>RespBuffer</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.RespBuffer")]
            public byte[] RespBuffer {
                get {
                    // Read with as byte[], so a missing value or an array of another element type
                    // comes back as null; unlike the HBAFC3MgmtInfo arrays, no helper conversion
                    // is applied.
                    return (ManagementBaseObject.Properties["RespBuffer"].Value as byte[]);
                }
                set {
                    // Writing changes only this local copy of the results; nothing is sent back to
                    // the provider.
                    ManagementBaseObject.Properties["RespBuffer"].Value = value;
                }
            }
        }
    
        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_SendSMPPassThru method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_SendSMPPassThruReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_SendSMPPassThruReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_SendSMPPassThruReturnValue(System.Management.ManagementBaseObject obj) {
                // Holds the SMP pass-through output object; the properties below read it directly
                // by name.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                // Settable like the other result wrappers; all four properties follow whatever
                // object is assigned.
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    // Null here means the output had no uint HBAStatus, not necessarily a success
                    // or a failure.
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>OutRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize")]
            public System.Nullable<uint> OutRespBufferSize {
                get {
                    return (ManagementBaseObject.Properties["OutRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["OutRespBufferSize"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.RespBuffer.
            /// </summary>
            /// <value>WmiGenericLib.UInt8[] value for <c>RespBuffer</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.RespBuffer")]
            public byte[] RespBuffer {
                get {
                    // The response bytes arrive as the byte[] that WMI produced for the uint8
                    // array, or null if absent.
                    return (ManagementBaseObject.Properties["RespBuffer"].Value as byte[]);
                }
                set {
                    ManagementBaseObject.Properties["RespBuffer"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>TotalRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize")]
            public System.Nullable<uint> TotalRespBufferSize {
                get {
                    // TotalRespBufferSize is read independently of OutRespBufferSize; nothing here
                    // relates the two values.
                    return (ManagementBaseObject.Properties["TotalRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    // Assigning only edits the local output object, which the provider never reads
                    // again.
                    ManagementBaseObject.Properties["TotalRespBufferSize"].Value = value;
                }
            }
        }
    
        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_SendCTPassThru method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_SendCTPassThruReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_SendCTPassThruReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_SendCTPassThruReturnValue(System.Management.ManagementBaseObject obj) {
                // Wraps the CT pass-through output, read in the same way as the SMP pass-through
                // result.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    // The status is read as a uint; a missing value yields null.
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>OutRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize")]
            public System.Nullable<uint> OutRespBufferSize {
                get {
                    return (ManagementBaseObject.Properties["OutRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["OutRespBufferSize"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.RespBuffer.
            /// </summary>
            /// <value>WmiGenericLib.UInt8[] value for <c>RespBuffer</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.RespBuffer")]
            public byte[] RespBuffer {
                get {
                    // Returned without copying, so changes made through this property and through
                    // ManagementBaseObject affect the same value.
                    return (ManagementBaseObject.Properties["RespBuffer"].Value as byte[]);
                }
                set {
                    ManagementBaseObject.Properties["RespBuffer"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>TotalRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize")]
            public System.Nullable<uint> TotalRespBufferSize {
                get {
                    // Null when the output lacks the value or holds it as a non-uint type.
                    return (ManagementBaseObject.Properties["TotalRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["TotalRespBufferSize"].Value = value;
                }
            }
        }
    
        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_GetRNIDMgmtInfo method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_GetRNIDMgmtInfoReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_GetRNIDMgmtInfoReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_GetRNIDMgmtInfoReturnValue(System.Management.ManagementBaseObject obj) {
                // Wraps the SM_GetRNIDMgmtInfo output, which carries HBAStatus and MgmtInfo rather
                // than buffers.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    // The status follows the same rule as the other wrappers: a uint value, or
                    // null when absent or of another type.
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.MgmtInfo.
            /// </summary>
            /// <value>WmiGenericLib.HBAFC3MgmtInfo value for <c>MgmtInfo</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.MgmtInfo")]
            public HBAFC3MgmtInfo MgmtInfo {
                get {
                    return (ManagementBaseObject.Properties["MgmtInfo"].Value as HBAFC3MgmtInfo);
                }
                set {
                    ManagementBaseObject.Properties["MgmtInfo"].Value = value;
                }
            }
        }
    
        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_SendRNID method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_SendRNIDReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_SendRNIDReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_SendRNIDReturnValue(System.Management.ManagementBaseObject obj) {
                // Holds the SM_SendRNID output object for lazy reads.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>OutRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize")]
            public System.Nullable<uint> OutRespBufferSize {
                get {
                    // Read as a uint on each access; null if missing.
                    return (ManagementBaseObject.Properties["OutRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["OutRespBufferSize"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.RespBuffer.
            /// </summary>
            /// <value>WmiGenericLib.UInt8[] value for <c>RespBuffer</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.RespBuffer")]
            public byte[] RespBuffer {
                get {
                    // The RNID response bytes, exactly as the output object holds them, or null.
                    return (ManagementBaseObject.Properties["RespBuffer"].Value as byte[]);
                }
                set {
                    ManagementBaseObject.Properties["RespBuffer"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>TotalRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize")]
            public System.Nullable<uint> TotalRespBufferSize {
                get {
                    // Read separately from OutRespBufferSize and never compared with it here.
                    return (ManagementBaseObject.Properties["TotalRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["TotalRespBufferSize"].Value = value;
                }
            }
        }
    
        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_SendRPL method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_SendRPLReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_SendRPLReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_SendRPLReturnValue(System.Management.ManagementBaseObject obj) {
                // Holds the SM_SendRPL output object; nothing is read at construction.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    // A uint status, or null when absent or boxed as another type.
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>OutRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize")]
            public System.Nullable<uint> OutRespBufferSize {
                get {
                    return (ManagementBaseObject.Properties["OutRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["OutRespBufferSize"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.RespBuffer.
            /// </summary>
            /// <value>WmiGenericLib.UInt8[] value for <c>RespBuffer</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.RespBuffer")]
            public byte[] RespBuffer {
                get {
                    // The RPL response bytes as stored in the output, or null.
                    return (ManagementBaseObject.Properties["RespBuffer"].Value as byte[]);
                }
                set {
                    ManagementBaseObject.Properties["RespBuffer"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>TotalRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize")]
            public System.Nullable<uint> TotalRespBufferSize {
                get {
                    // Null when the provider left this size unset.
                    return (ManagementBaseObject.Properties["TotalRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["TotalRespBufferSize"].Value = value;
                }
            }
        }
    
        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_SendRPS method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_SendRPSReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_SendRPSReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_SendRPSReturnValue(System.Management.ManagementBaseObject obj) {
                // Holds the SM_SendRPS output object; properties read it on demand.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    // Null means the output had no uint HBAStatus.
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>OutRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize")]
            public System.Nullable<uint> OutRespBufferSize {
                get {
                    // The output size as a uint, or null if missing.
                    return (ManagementBaseObject.Properties["OutRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["OutRespBufferSize"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.RespBuffer.
            /// </summary>
            /// <value>WmiGenericLib.UInt8[] value for <c>RespBuffer</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.RespBuffer")]
            public byte[] RespBuffer {
                get {
                    // The RPS response bytes, or null when absent.
                    return (ManagementBaseObject.Properties["RespBuffer"].Value as byte[]);
                }
                set {
                    ManagementBaseObject.Properties["RespBuffer"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>TotalRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize")]
            public System.Nullable<uint> TotalRespBufferSize {
                get {
                    // Read independently, with no check against the buffer length.
                    return (ManagementBaseObject.Properties["TotalRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["TotalRespBufferSize"].Value = value;
                }
            }
        }
    
        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_SendSRL method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_SendSRLReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_SendSRLReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_SendSRLReturnValue(System.Management.ManagementBaseObject obj) {
                // Holds the SM_SendSRL output object for on-demand reads.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    // The SRL status as a uint; null if absent.
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>OutRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize")]
            public System.Nullable<uint> OutRespBufferSize {
                get {
                    return (ManagementBaseObject.Properties["OutRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["OutRespBufferSize"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.RespBuffer.
            /// </summary>
            /// <value>WmiGenericLib.UInt8[] value for <c>RespBuffer</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.RespBuffer")]
            public byte[] RespBuffer {
                get {
                    // Raw response bytes from the SRL call, or null.
                    return (ManagementBaseObject.Properties["RespBuffer"].Value as byte[]);
                }
                set {
                    ManagementBaseObject.Properties["RespBuffer"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>TotalRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize")]
            public System.Nullable<uint> TotalRespBufferSize {
                get {
                    // Null when the output lacks a uint value here.
                    return (ManagementBaseObject.Properties["TotalRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["TotalRespBufferSize"].Value = value;
                }
            }
        }
    
        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_SendLIRR method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_SendLIRRReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_SendLIRRReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_SendLIRRReturnValue(System.Management.ManagementBaseObject obj) {
                // Holds the SM_SendLIRR output object; nothing is copied at construction.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    // A uint status, or null when absent or of another type.
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>OutRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize")]
            public System.Nullable<uint> OutRespBufferSize {
                get {
                    // Read by name on each access; no relation to RespBuffer.Length is enforced.
                    return (ManagementBaseObject.Properties["OutRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["OutRespBufferSize"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.RespBuffer.
            /// </summary>
            /// <value>WmiGenericLib.UInt8[] value for <c>RespBuffer</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.RespBuffer")]
            public byte[] RespBuffer {
                get {
                    // The LIRR response bytes as held in the output object, or null.
                    return (ManagementBaseObject.Properties["RespBuffer"].Value as byte[]);
                }
                set {
                    ManagementBaseObject.Properties["RespBuffer"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>TotalRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize")]
            public System.Nullable<uint> TotalRespBufferSize {
                get {
                    // Read separately from the other size and never validated here.
                    return (ManagementBaseObject.Properties["TotalRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["TotalRespBufferSize"].Value = value;
                }
            }
        }
    
        /// <summary>
        /// Represents the return value of the MS_SM_FabricAndDomainManagementMethods.SM_SendRLS method.
        /// </summary>
        public class MS_SM_FabricAndDomainManagementMethods_SM_SendRLSReturnValue {
        
            /// <summary>
            /// Create a new MS_SM_FabricAndDomainManagementMethods_SM_SendRLSReturnValue object.
            /// </summary>
            /// <param name="obj">ManagementBaseObject.</param>
            public MS_SM_FabricAndDomainManagementMethods_SM_SendRLSReturnValue(System.Management.ManagementBaseObject obj) {
                // Holds the SM_SendRLS output object for lazy reads.
                ManagementBaseObject = obj;
            }

            /// <summary>
            /// Gets the underlying ManagementBaseObject.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject {
                get;
                set;
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.HBAStatus.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>HBAStatus</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.HBAStatus")]
            public System.Nullable<uint> HBAStatus {
                get {
                    // The RLS status as a uint; null if missing.
                    return (ManagementBaseObject.Properties["HBAStatus"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["HBAStatus"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>OutRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.OutRespBufferSize")]
            public System.Nullable<uint> OutRespBufferSize {
                get {
                    return (ManagementBaseObject.Properties["OutRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    ManagementBaseObject.Properties["OutRespBufferSize"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.RespBuffer.
            /// </summary>
            /// <value>WmiGenericLib.UInt8[] value for <c>RespBuffer</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.RespBuffer")]
            public byte[] RespBuffer {
                get {
                    // Response bytes for the RLS call, or null when absent.
                    return (ManagementBaseObject.Properties["RespBuffer"].Value as byte[]);
                }
                set {
                    ManagementBaseObject.Properties["RespBuffer"].Value = value;
                }
            }
        
            /// <summary>
            /// MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize.
            /// </summary>
            /// <value>WmiGenericLib.UInt32 value for <c>TotalRespBufferSize</c>.</value>
            [System.ComponentModel.DescriptionAttribute("MS_SM_FabricAndDomainManagementMethods.TotalRespBufferSize")]
            public System.Nullable<uint> TotalRespBufferSize {
                get {
                    // Null when the output holds no uint value for this name.
                    return (ManagementBaseObject.Properties["TotalRespBufferSize"].Value as System.Nullable<uint>);
                }
                set {
                    // Like every setter in these result wrappers, this changes only the local
                    // output object.
                    ManagementBaseObject.Properties["TotalRespBufferSize"].Value = value;
                }
            }
        }
    }
}
