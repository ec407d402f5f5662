/*
 * Wraps instances of the WMI class SoftwareLicensingProduct in the root\cimv2 namespace so callers
 * can read and write their properties and call their methods through typed C# members.
 * GetInstances connects to a machine, runs a WQL select with an optional where clause, and wraps
 * each returned ManagementObject. Every property and method afterwards works on that wrapped
 * object, which is the only state an instance holds. Property getters convert raw WMI values with
 * as-casts or DMTF date conversion, and setters write back into the same in-memory object. Each
 * method wrapper fetches the method's input object, fills any inputs, and invokes the method on
 * the instance. It then returns either ReturnValue alone or a nested wrapper over the whole output
 * object.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.cimv2
{
    /// <summary>
    /// Keeps no state of its own besides the wrapped object. Two wrappers built over the same
    /// ManagementObject therefore see each other's property writes, because both go through that
    /// object's indexer.
    /// </summary>
    public class SoftwareLicensingProduct
    {
        /// <summary>
        /// Must be non-null before any other member is used, since every property and method
        /// dereferences it without a check. It is public and settable, so replacing it sends all
        /// later reads, writes and invocations to a different instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// String properties use an as-cast, so the getter returns null both when WMI reports no
        /// value and when the stored value is not a string. The setter assigns into the local
        /// object only, and nothing in this class calls Put, so a write does not by itself reach
        /// the provider.
        /// </summary>
        public string  ADActivationCsvlkPid { get { return this.ManagementObject["ADActivationCsvlkPid"] as string; } set { this.ManagementObject["ADActivationCsvlkPid"] = value; } }
        public string  ADActivationCsvlkSkuId { get { return this.ManagementObject["ADActivationCsvlkSkuId"] as string; } set { this.ManagementObject["ADActivationCsvlkSkuId"] = value; } }
        public string  ADActivationObjectDN { get { return this.ManagementObject["ADActivationObjectDN"] as string; } set { this.ManagementObject["ADActivationObjectDN"] = value; } }
        public string  ADActivationObjectName { get { return this.ManagementObject["ADActivationObjectName"] as string; } set { this.ManagementObject["ADActivationObjectName"] = value; } }
        public string  ApplicationID { get { return this.ManagementObject["ApplicationID"] as string; } set { this.ManagementObject["ApplicationID"] = value; } }
        public string  AutomaticVMActivationHostDigitalPid2 { get { return this.ManagementObject["AutomaticVMActivationHostDigitalPid2"] as string; } set { this.ManagementObject["AutomaticVMActivationHostDigitalPid2"] = value; } }
        public string  AutomaticVMActivationHostMachineName { get { return this.ManagementObject["AutomaticVMActivationHostMachineName"] as string; } set { this.ManagementObject["AutomaticVMActivationHostMachineName"] = value; } }
        /// <summary>
        /// WMI holds dates as DMTF strings. The getter returns null when the property is null and
        /// otherwise parses the string with ManagementDateTimeConverter. The setter formats the
        /// DateTime back to DMTF, or stores null when no value is given.
        /// </summary>
        public DateTime?  AutomaticVMActivationLastActivationTime { get { if(this.ManagementObject["AutomaticVMActivationLastActivationTime"]!=null) {return ManagementDateTimeConverter.ToDateTime(this.ManagementObject["AutomaticVMActivationLastActivationTime"] as string); } return null; } set { this.ManagementObject["AutomaticVMActivationLastActivationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }
        public string  Description { get { return this.ManagementObject["Description"] as string; } set { this.ManagementObject["Description"] = value; } }
        public string  DiscoveredKeyManagementServiceMachineIpAddress { get { return this.ManagementObject["DiscoveredKeyManagementServiceMachineIpAddress"] as string; } set { this.ManagementObject["DiscoveredKeyManagementServiceMachineIpAddress"] = value; } }
        public string  DiscoveredKeyManagementServiceMachineName { get { return this.ManagementObject["DiscoveredKeyManagementServiceMachineName"] as string; } set { this.ManagementObject["DiscoveredKeyManagementServiceMachineName"] = value; } }
        /// <summary>
        /// Numeric properties unbox with as uint?, which yields a value only when the boxed object
        /// is exactly a UInt32. A null property, or one boxed as another integer type, reads as
        /// null instead of throwing.
        /// </summary>
        public uint?  DiscoveredKeyManagementServiceMachinePort { get { return this.ManagementObject["DiscoveredKeyManagementServiceMachinePort"] as uint?; } set { this.ManagementObject["DiscoveredKeyManagementServiceMachinePort"] = value; } }
        public DateTime?  EvaluationEndDate { get { if(this.ManagementObject["EvaluationEndDate"]!=null) {return ManagementDateTimeConverter.ToDateTime(this.ManagementObject["EvaluationEndDate"] as string); } return null; } set { this.ManagementObject["EvaluationEndDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }
        public uint?  ExtendedGrace { get { return this.ManagementObject["ExtendedGrace"] as uint?; } set { this.ManagementObject["ExtendedGrace"] = value; } }
        public uint?  GenuineStatus { get { return this.ManagementObject["GenuineStatus"] as uint?; } set { this.ManagementObject["GenuineStatus"] = value; } }
        public uint?  GracePeriodRemaining { get { return this.ManagementObject["GracePeriodRemaining"] as uint?; } set { this.ManagementObject["GracePeriodRemaining"] = value; } }
        public string  IAID { get { return this.ManagementObject["IAID"] as string; } set { this.ManagementObject["IAID"] = value; } }
        public string  ID { get { return this.ManagementObject["ID"] as string; } set { this.ManagementObject["ID"] = value; } }
        public uint?  IsKeyManagementServiceMachine { get { return this.ManagementObject["IsKeyManagementServiceMachine"] as uint?; } set { this.ManagementObject["IsKeyManagementServiceMachine"] = value; } }
        public uint?  KeyManagementServiceCurrentCount { get { return this.ManagementObject["KeyManagementServiceCurrentCount"] as uint?; } set { this.ManagementObject["KeyManagementServiceCurrentCount"] = value; } }
        public uint?  KeyManagementServiceFailedRequests { get { return this.ManagementObject["KeyManagementServiceFailedRequests"] as uint?; } set { this.ManagementObject["KeyManagementServiceFailedRequests"] = value; } }
        public uint?  KeyManagementServiceLicensedRequests { get { return this.ManagementObject["KeyManagementServiceLicensedRequests"] as uint?; } set { this.ManagementObject["KeyManagementServiceLicensedRequests"] = value; } }
        public string  KeyManagementServiceLookupDomain { get { return this.ManagementObject["KeyManagementServiceLookupDomain"] as string; } set { this.ManagementObject["KeyManagementServiceLookupDomain"] = value; } }
        public string  KeyManagementServiceMachine { get { return this.ManagementObject["KeyManagementServiceMachine"] as string; } set { this.ManagementObject["KeyManagementServiceMachine"] = value; } }
        public uint?  KeyManagementServiceNonGenuineGraceRequests { get { return this.ManagementObject["KeyManagementServiceNonGenuineGraceRequests"] as uint?; } set { this.ManagementObject["KeyManagementServiceNonGenuineGraceRequests"] = value; } }
        public uint?  KeyManagementServiceNotificationRequests { get { return this.ManagementObject["KeyManagementServiceNotificationRequests"] as uint?; } set { this.ManagementObject["KeyManagementServiceNotificationRequests"] = value; } }
        public uint?  KeyManagementServiceOOBGraceRequests { get { return this.ManagementObject["KeyManagementServiceOOBGraceRequests"] as uint?; } set { this.ManagementObject["KeyManagementServiceOOBGraceRequests"] = value; } }
        public uint?  KeyManagementServiceOOTGraceRequests { get { return this.ManagementObject["KeyManagementServiceOOTGraceRequests"] as uint?; } set { this.ManagementObject["KeyManagementServiceOOTGraceRequests"] = value; } }
        public uint?  KeyManagementServicePort { get { return this.ManagementObject["KeyManagementServicePort"] as uint?; } set { this.ManagementObject["KeyManagementServicePort"] = value; } }
        public string  KeyManagementServiceProductKeyID { get { return this.ManagementObject["KeyManagementServiceProductKeyID"] as string; } set { this.ManagementObject["KeyManagementServiceProductKeyID"] = value; } }
        public uint?  KeyManagementServiceTotalRequests { get { return this.ManagementObject["KeyManagementServiceTotalRequests"] as uint?; } set { this.ManagementObject["KeyManagementServiceTotalRequests"] = value; } }
        public uint?  KeyManagementServiceUnlicensedRequests { get { return this.ManagementObject["KeyManagementServiceUnlicensedRequests"] as uint?; } set { this.ManagementObject["KeyManagementServiceUnlicensedRequests"] = value; } }
        public string  LicenseDependsOn { get { return this.ManagementObject["LicenseDependsOn"] as string; } set { this.ManagementObject["LicenseDependsOn"] = value; } }
        public string  LicenseFamily { get { return this.ManagementObject["LicenseFamily"] as string; } set { this.ManagementObject["LicenseFamily"] = value; } }
        /// <summary>
        /// Follows the same as-cast rule for booleans: the getter returns null when the property is
        /// absent or is not a boxed bool.
        /// </summary>
        public bool?  LicenseIsAddon { get { return this.ManagementObject["LicenseIsAddon"] as bool?; } set { this.ManagementObject["LicenseIsAddon"] = value; } }
        public uint?  LicenseStatus { get { return this.ManagementObject["LicenseStatus"] as uint?; } set { this.ManagementObject["LicenseStatus"] = value; } }
        public uint?  LicenseStatusReason { get { return this.ManagementObject["LicenseStatusReason"] as uint?; } set { this.ManagementObject["LicenseStatusReason"] = value; } }
        public string  MachineURL { get { return this.ManagementObject["MachineURL"] as string; } set { this.ManagementObject["MachineURL"] = value; } }
        public string  Name { get { return this.ManagementObject["Name"] as string; } set { this.ManagementObject["Name"] = value; } }
        public string  OfflineInstallationId { get { return this.ManagementObject["OfflineInstallationId"] as string; } set { this.ManagementObject["OfflineInstallationId"] = value; } }
        public string  PartialProductKey { get { return this.ManagementObject["PartialProductKey"] as string; } set { this.ManagementObject["PartialProductKey"] = value; } }
        public string  ProcessorURL { get { return this.ManagementObject["ProcessorURL"] as string; } set { this.ManagementObject["ProcessorURL"] = value; } }
        public string  ProductKeyChannel { get { return this.ManagementObject["ProductKeyChannel"] as string; } set { this.ManagementObject["ProductKeyChannel"] = value; } }
        public string  ProductKeyID { get { return this.ManagementObject["ProductKeyID"] as string; } set { this.ManagementObject["ProductKeyID"] = value; } }
        public string  ProductKeyID2 { get { return this.ManagementObject["ProductKeyID2"] as string; } set { this.ManagementObject["ProductKeyID2"] = value; } }
        public string  ProductKeyURL { get { return this.ManagementObject["ProductKeyURL"] as string; } set { this.ManagementObject["ProductKeyURL"] = value; } }
        public uint?  RemainingAppReArmCount { get { return this.ManagementObject["RemainingAppReArmCount"] as uint?; } set { this.ManagementObject["RemainingAppReArmCount"] = value; } }
        public uint?  RemainingSkuReArmCount { get { return this.ManagementObject["RemainingSkuReArmCount"] as uint?; } set { this.ManagementObject["RemainingSkuReArmCount"] = value; } }
        public uint?  RequiredClientCount { get { return this.ManagementObject["RequiredClientCount"] as uint?; } set { this.ManagementObject["RequiredClientCount"] = value; } }
        public string  TokenActivationAdditionalInfo { get { return this.ManagementObject["TokenActivationAdditionalInfo"] as string; } set { this.ManagementObject["TokenActivationAdditionalInfo"] = value; } }
        public string  TokenActivationCertificateThumbprint { get { return this.ManagementObject["TokenActivationCertificateThumbprint"] as string; } set { this.ManagementObject["TokenActivationCertificateThumbprint"] = value; } }
        public uint?  TokenActivationGrantNumber { get { return this.ManagementObject["TokenActivationGrantNumber"] as uint?; } set { this.ManagementObject["TokenActivationGrantNumber"] = value; } }
        public string  TokenActivationILID { get { return this.ManagementObject["TokenActivationILID"] as string; } set { this.ManagementObject["TokenActivationILID"] = value; } }
        public uint?  TokenActivationILVID { get { return this.ManagementObject["TokenActivationILVID"] as uint?; } set { this.ManagementObject["TokenActivationILVID"] = value; } }
        /// <summary>
        /// Uses the same DMTF round trip as the other DateTime properties, and setting null clears
        /// the stored value.
        /// </summary>
        public DateTime?  TrustedTime { get { if(this.ManagementObject["TrustedTime"]!=null) {return ManagementDateTimeConverter.ToDateTime(this.ManagementObject["TrustedTime"] as string); } return null; } set { this.ManagementObject["TrustedTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }
        public string  UseLicenseURL { get { return this.ManagementObject["UseLicenseURL"] as string; } set { this.ManagementObject["UseLicenseURL"] = value; } }
        public string  ValidationURL { get { return this.ManagementObject["ValidationURL"] as string; } set { this.ManagementObject["ValidationURL"] = value; } }
        public uint?  VLActivationInterval { get { return this.ManagementObject["VLActivationInterval"] as uint?; } set { this.ManagementObject["VLActivationInterval"] = value; } }
        public uint?  VLActivationType { get { return this.ManagementObject["VLActivationType"] as uint?; } set { this.ManagementObject["VLActivationType"] = value; } }
        public uint?  VLActivationTypeEnabled { get { return this.ManagementObject["VLActivationTypeEnabled"] as uint?; } set { this.ManagementObject["VLActivationTypeEnabled"] = value; } }
        /// <summary>
        /// Like the other uint? setters, assigning null stores null in the property rather than
        /// zero.
        /// </summary>
        public uint?  VLRenewalInterval { get { return this.ManagementObject["VLRenewalInterval"] as uint?; } set { this.ManagementObject["VLRenewalInterval"] = value; } }

        /// <summary>
        /// Stores the given object without checking it, so passing null yields a wrapper whose
        /// members all throw NullReferenceException on use.
        /// </summary>
        public SoftwareLicensingProduct(ManagementObject obj){
            ManagementObject=obj;
        }

        /// <summary>
        /// The defaults target the local machine with no filter and a 20-minute search limit.
        /// filter is WQL condition text placed after where, and connectTimeout is counted in
        /// minutes.
        /// </summary>
        public static IList<SoftwareLicensingProduct> GetInstances(string computerName = ".",
                                                                   string filter = "",
                                                                   int connectTimeout = 20)
        {
            // Collects results eagerly, so the returned list is complete once this method returns
            // and is empty when nothing matches.
            List<SoftwareLicensingProduct> list = new List<SoftwareLicensingProduct>();
            // With computerName "." the path is \\.\root\cimv2, the local machine; with "srv1" it
            // becomes \\srv1\root\cimv2.
            var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            // Connects up front, so an unreachable host or refused access raises an exception
            // here, before the query is built or run.
            scope.Connect();
            string queryString = "select * from SoftwareLicensingProduct";
            // For filter "LicenseStatus = 1" the query becomes select * from
            // SoftwareLicensingProduct where LicenseStatus = 1. A null or empty filter leaves the
            // plain select, which returns every instance.
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim with no quoting, so it must already be a
                // complete WQL condition.
                queryString = queryString + " where " + filter;
            }
            var q = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(scope,q);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 gives a 20-minute limit and 0 gives a zero timeout. The limit is set
            // after Connect, so it governs only the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query, and each result is cast to ManagementObject and wrapped. Keeping
            // the live object means later property writes and method calls act on that specific
            // instance.
            foreach (ManagementObject WmiObj in searcher.Get())
            {
                list.Add(new SoftwareLicensingProduct(WmiObj));
            }
            return list;
        }

        ///<Summary>
        ///input arguments:
        /// None
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? UninstallProductKey()
        {
            // Asks WMI for the input-parameter object this method declares. The method takes no
            // inputs, so nothing is filled in before the call.
            var inParams = ManagementObject.GetMethodParameters("UninstallProductKey");
            // Invokes the method on this particular instance with default options and blocks until
            // WMI hands back the output-parameter object.
            var outParams = ManagementObject.InvokeMethod("UninstallProductKey",inParams, null);
            // The result code is passed back uninterpreted for the caller to check. It reads as
            // null if ReturnValue is not a boxed UInt32.
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// None
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? Activate()
        {
            // Follows the same three steps as UninstallProductKey: get the input object, invoke on
            // this instance, then read ReturnValue.
            var inParams = ManagementObject.GetMethodParameters("Activate");
            var outParams = ManagementObject.InvokeMethod("Activate",inParams, null);
            // No exception is raised for a non-success code here; only the numeric code tells the
            // caller the outcome.
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// ConfirmationId[Required][Type: string]
        /// InstallationId[Required][Type: string]
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? DepositOfflineConfirmationId(string ConfirmationId, string InstallationId)
        {
            var inParams = ManagementObject.GetMethodParameters("DepositOfflineConfirmationId");
            // Input names are looked up by string, so they must match the names the WMI method
            // declares. A null argument is assigned as-is and reaches WMI rather than failing
            // here.
            inParams["ConfirmationId"] = ConfirmationId;
            inParams["InstallationId"] = InstallationId;
            // Both inputs are set on the same parameter object before this single call, so the
            // order of the two assignments does not matter.
            var outParams = ManagementObject.InvokeMethod("DepositOfflineConfirmationId",inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// PolicyName[Required][Type: string]
        ///output arguments:
        /// PolicyValue[Out, UInt32]
        /// ReturnValue[Out, UInt32]</Summary>
        public class SoftwareLicensingProduct_GetPolicyInformationDWordReturnValue {
            /// <summary>
            /// Holds the whole output object so one call can expose both PolicyValue and
            /// ReturnValue.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// Reads null when the output holds no value boxed as UInt32.
            /// </summary>
            public uint? PolicyValue { get {return this.ManagementBaseObject["PolicyValue"] as uint?;} set {this.ManagementBaseObject["PolicyValue"] = value;}}
            /// <summary>
            /// Setting this changes only the local output object and sends nothing back to WMI.
            /// </summary>
            public uint? ReturnValue { get {return this.ManagementBaseObject["ReturnValue"] as uint?;} set {this.ManagementBaseObject["ReturnValue"] = value;}}
            /// <summary>
            /// Stores the output object unchanged; a null argument makes both properties throw on
            /// access.
            /// </summary>
            public SoftwareLicensingProduct_GetPolicyInformationDWordReturnValue(System.Management.ManagementBaseObject obj){
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Returns the wrapper instead of a bare code because the method has two outputs, and the
        /// caller reads both from it.
        /// </summary>
        public SoftwareLicensingProduct_GetPolicyInformationDWordReturnValue GetPolicyInformationDWord(string PolicyName)
        {
            var inParams = ManagementObject.GetMethodParameters("GetPolicyInformationDWord");
            // PolicyName goes straight into the input object without validation in this class.
            inParams["PolicyName"] = PolicyName;
            var outParams = ManagementObject.InvokeMethod("GetPolicyInformationDWord",inParams, null);
            // The wrapper is built even for a failing code, so the caller tells success from
            // failure only through ReturnValue.
            return new SoftwareLicensingProduct_GetPolicyInformationDWordReturnValue(outParams);
        }

        ///<Summary>
        ///input arguments:
        /// PolicyName[Required][Type: string]
        ///output arguments:
        /// PolicyValue[Out, string]
        /// ReturnValue[Out, UInt32]</Summary>
        public class SoftwareLicensingProduct_GetPolicyInformationStringReturnValue {
            /// <summary>
            /// Mirrors the DWord wrapper above, except that PolicyValue is read with an as string
            /// cast.
            /// </summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// Reads null when WMI leaves PolicyValue empty or returns something other than a
            /// string.
            /// </summary>
            public string PolicyValue { get {return this.ManagementBaseObject["PolicyValue"] as string;} set {this.ManagementBaseObject["PolicyValue"] = value;}}
            public uint? ReturnValue { get {return this.ManagementBaseObject["ReturnValue"] as uint?;} set {this.ManagementBaseObject["ReturnValue"] = value;}}
            public SoftwareLicensingProduct_GetPolicyInformationStringReturnValue(System.Management.ManagementBaseObject obj){
                ManagementBaseObject = obj;
            }
        }
        /// <summary>
        /// Works exactly like GetPolicyInformationDWord except that it wraps the output in the
        /// string-typed class.
        /// </summary>
        public SoftwareLicensingProduct_GetPolicyInformationStringReturnValue GetPolicyInformationString(string PolicyName)
        {
            var inParams = ManagementObject.GetMethodParameters("GetPolicyInformationString");
            // The same PolicyName is passed through unchanged; which value type comes back depends
            // on which of the two methods is called.
            inParams["PolicyName"] = PolicyName;
            var outParams = ManagementObject.InvokeMethod("GetPolicyInformationString",inParams, null);
            return new SoftwareLicensingProduct_GetPolicyInformationStringReturnValue(outParams);
        }

        ///<Summary>
        ///input arguments:
        /// MachineName[Required][Type: string]
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? SetKeyManagementServiceMachine(string MachineName)
        {
            // Set and Clear methods come in pairs in this class. Each Set passes one value as its
            // only input, and the matching Clear invokes a method of the same stem that takes no
            // inputs.
            var inParams = ManagementObject.GetMethodParameters("SetKeyManagementServiceMachine");
            // MachineName is assigned without checks, so an empty or null string is passed on to
            // WMI as given.
            inParams["MachineName"] = MachineName;
            var outParams = ManagementObject.InvokeMethod("SetKeyManagementServiceMachine",inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// None
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? ClearKeyManagementServiceMachine()
        {
            // This code does not reload the held object after the call. Properties such as
            // KeyManagementServiceMachine may still show values read earlier, so query again
            // through GetInstances to see the effect.
            var inParams = ManagementObject.GetMethodParameters("ClearKeyManagementServiceMachine");
            var outParams = ManagementObject.InvokeMethod("ClearKeyManagementServiceMachine",inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// PortNumber[Required][Type: UInt32]
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? SetKeyManagementServicePort(uint? PortNumber)
        {
            var inParams = ManagementObject.GetMethodParameters("SetKeyManagementServicePort");
            // PortNumber is nullable: a null is assigned as-is, and a value is boxed as UInt32 to
            // match the declared parameter type.
            inParams["PortNumber"] = PortNumber;
            var outParams = ManagementObject.InvokeMethod("SetKeyManagementServicePort",inParams, null);
            // Only the code is returned; the KeyManagementServicePort property on this wrapper is
            // not updated by this call.
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// None
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? ClearKeyManagementServicePort()
        {
            // Takes no inputs, so only the invoke and the ReturnValue read matter here.
            var inParams = ManagementObject.GetMethodParameters("ClearKeyManagementServicePort");
            var outParams = ManagementObject.InvokeMethod("ClearKeyManagementServicePort",inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// LookupDomain[Required][Type: string]
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? SetKeyManagementServiceLookupDomain(string LookupDomain)
        {
            var inParams = ManagementObject.GetMethodParameters("SetKeyManagementServiceLookupDomain");
            // The domain text is assigned verbatim as the single input.
            inParams["LookupDomain"] = LookupDomain;
            var outParams = ManagementObject.InvokeMethod("SetKeyManagementServiceLookupDomain",inParams, null);
            // Like the other Set wrappers, this leaves KeyManagementServiceLookupDomain on the
            // held object as it was before the call.
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// None
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? ClearKeyManagementServiceLookupDomain()
        {
            var inParams = ManagementObject.GetMethodParameters("ClearKeyManagementServiceLookupDomain");
            // Invokes the no-input counterpart of SetKeyManagementServiceLookupDomain on this same
            // instance.
            var outParams = ManagementObject.InvokeMethod("ClearKeyManagementServiceLookupDomain",inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// None
        ///output arguments:
        /// ReturnValue[Out, UInt32]
        /// Grants[Out, string]</Summary>
        public class SoftwareLicensingProduct_GetTokenActivationGrantsReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// The as string[] cast returns the array only when WMI hands back a string array. In
            /// any other case, including no grants at all, it reads null, so callers should test
            /// for null before iterating.
            /// </summary>
            public string[] Grants { get {return this.ManagementBaseObject["Grants"] as string[];} set {this.ManagementBaseObject["Grants"] = value;}}
            /// <summary>
            /// Carries the same result code that the single-value wrappers return directly.
            /// </summary>
            public uint? ReturnValue { get {return this.ManagementBaseObject["ReturnValue"] as uint?;} set {this.ManagementBaseObject["ReturnValue"] = value;}}
            /// <summary>
            /// Stores the output object without copying it, so reads see exactly what InvokeMethod
            /// returned.
            /// </summary>
            public SoftwareLicensingProduct_GetTokenActivationGrantsReturnValue(System.Management.ManagementBaseObject obj){
                ManagementBaseObject = obj;
            }
        }
        public SoftwareLicensingProduct_GetTokenActivationGrantsReturnValue GetTokenActivationGrants()
        {
            // The method has no inputs; the wrapper returned below exposes both Grants and
            // ReturnValue.
            var inParams = ManagementObject.GetMethodParameters("GetTokenActivationGrants");
            var outParams = ManagementObject.InvokeMethod("GetTokenActivationGrants",inParams, null);
            return new SoftwareLicensingProduct_GetTokenActivationGrantsReturnValue(outParams);
        }

        ///<Summary>
        ///input arguments:
        /// None
        ///output arguments:
        /// Challenge[Out, string]
        /// ReturnValue[Out, UInt32]</Summary>
        public class SoftwareLicensingProduct_GenerateTokenActivationChallengeReturnValue {
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            /// <summary>
            /// Reads null when the output carries no string Challenge.
            /// </summary>
            public string Challenge { get {return this.ManagementBaseObject["Challenge"] as string;} set {this.ManagementBaseObject["Challenge"] = value;}}
            public uint? ReturnValue { get {return this.ManagementBaseObject["ReturnValue"] as uint?;} set {this.ManagementBaseObject["ReturnValue"] = value;}}
            public SoftwareLicensingProduct_GenerateTokenActivationChallengeReturnValue(System.Management.ManagementBaseObject obj){
                ManagementBaseObject = obj;
            }
        }
        public SoftwareLicensingProduct_GenerateTokenActivationChallengeReturnValue GenerateTokenActivationChallenge()
        {
            // DepositTokenActivationResponse below also takes a Challenge argument. This class
            // does not link the two calls, so the caller must carry the value from one call to the
            // other.
            var inParams = ManagementObject.GetMethodParameters("GenerateTokenActivationChallenge");
            var outParams = ManagementObject.InvokeMethod("GenerateTokenActivationChallenge",inParams, null);
            // Wraps the output whether or not the call succeeded, so ReturnValue has to be checked
            // before Challenge is used.
            return new SoftwareLicensingProduct_GenerateTokenActivationChallengeReturnValue(outParams);
        }

        ///<Summary>
        ///input arguments:
        /// CertChain[Required][Type: string]
        /// Challenge[Required][Type: string]
        /// Response[Required][Type: string]
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? DepositTokenActivationResponse(string CertChain, string Challenge, string Response)
        {
            var inParams = ManagementObject.GetMethodParameters("DepositTokenActivationResponse");
            // All three strings are assigned to one parameter object before a single invoke.
            // Assignment order does not matter; what matters is that every input is set before the
            // call.
            inParams["CertChain"] = CertChain;
            inParams["Challenge"] = Challenge;
            inParams["Response"] = Response;
            // A null in any of the three inputs is passed through to WMI unchanged.
            var outParams = ManagementObject.InvokeMethod("DepositTokenActivationResponse",inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// ActivationType[Required][Type: UInt32]
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? SetVLActivationTypeEnabled(uint? ActivationType)
        {
            var inParams = ManagementObject.GetMethodParameters("SetVLActivationTypeEnabled");
            // A null ActivationType is assigned as null, while a value is boxed as UInt32.
            inParams["ActivationType"] = ActivationType;
            var outParams = ManagementObject.InvokeMethod("SetVLActivationTypeEnabled",inParams, null);
            // The VLActivationTypeEnabled property on this wrapper keeps its earlier value after
            // the call, because the held object is not reloaded.
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// None
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? ClearVLActivationTypeEnabled()
        {
            // Counterpart of SetVLActivationTypeEnabled; it takes no inputs.
            var inParams = ManagementObject.GetMethodParameters("ClearVLActivationTypeEnabled");
            var outParams = ManagementObject.InvokeMethod("ClearVLActivationTypeEnabled",inParams, null);
            return outParams["ReturnValue"] as uint?;
        }

        ///<Summary>
        ///input arguments:
        /// None
        ///output arguments:
        /// ReturnValue[Out, UInt32]</Summary>
        public uint? ReArmSku()
        {
            // Follows the same no-input pattern as Activate. The remaining-count properties on
            // this wrapper are not refreshed afterwards, so query again through GetInstances to
            // see any change.
            var inParams = ManagementObject.GetMethodParameters("ReArmSku");
            var outParams = ManagementObject.InvokeMethod("ReArmSku",inParams, null);
            // Returns the raw code, or null when ReturnValue is not a boxed UInt32.
            return outParams["ReturnValue"] as uint?;
        }

    }
}
