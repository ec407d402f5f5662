/*
 * Wraps instances of the WMI class MSFT_MaskingSet in the Root\Microsoft\Windows\Storage namespace
 * as typed C# properties and methods. GetInstances connects to a machine, runs a WQL select on
 * that class, and wraps each row in an MSFT_MaskingSet. Each property reads or writes one named
 * entry of the wrapped ManagementObject through its indexer. Each instance method fills that
 * object's in-parameters for one WMI method, invokes it, and wraps the out-parameters in a
 * matching nested class. The wrapped object is the only state, and nothing here calls Put, so
 * setter changes stay on the in-memory object.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    /// <summary>
    /// Thin typed view over one ManagementObject. It holds no copies of property values, so every
    /// getter reflects whatever the wrapped object holds at the time of the call.
    /// </summary>
    public class MSFT_MaskingSet
    {
        
        /// <summary>
        /// Backing object for every property and method below. The constructor does not check it,
        /// so if it is null, any property access or method call throws a NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public string FriendlyName {
            get {
                // The as cast returns null both when the property has no value and when the stored
                // value is not a string, so callers cannot tell those two cases apart.
                return (ManagementObject["FriendlyName"] as string);
            }
            
            set {
                // Writes only the local ManagementObject. Without a later Put or a WMI method
                // call, the provider never sees this value.
                ManagementObject["FriendlyName"] = value;
            }
        }
        
        public Nullable<UInt32> HostType {
            get {
                // The as cast to Nullable<UInt32> yields null for an absent value and also for a
                // boxed value of any other numeric type, such as a boxed Int32.
                return (ManagementObject["HostType"] as Nullable<UInt32>);
            }
            
            set {
                // A null value assigns null to the property, clearing it on the local object.
                ManagementObject["HostType"] = value;
            }
        }
        
        public string Name {
            get {
                // Returns null when the entry is empty. Otherwise it returns the stored string.
                return (ManagementObject["Name"] as string);
            }
            
            set {
                ManagementObject["Name"] = value;
            }
        }
        
        public string ObjectId {
            get {
                // Same read pattern as the other string properties: the indexer lookup uses the
                // literal "ObjectId", so it must match the WMI property name exactly.
                return (ManagementObject["ObjectId"] as string);
            }
            
            set {
                ManagementObject["ObjectId"] = value;
            }
        }
        
        public string PassThroughClass {
            get {
                // The four PassThrough properties read separate entries and are not combined or
                // checked against each other in this class.
                return (ManagementObject["PassThroughClass"] as string);
            }
            
            set {
                ManagementObject["PassThroughClass"] = value;
            }
        }
        
        public string PassThroughIds {
            get {
                return (ManagementObject["PassThroughIds"] as string);
            }
            
            set {
                ManagementObject["PassThroughIds"] = value;
            }
        }
        
        public string PassThroughNamespace {
            get {
                return (ManagementObject["PassThroughNamespace"] as string);
            }
            
            set {
                ManagementObject["PassThroughNamespace"] = value;
            }
        }
        
        public string PassThroughServer {
            get {
                return (ManagementObject["PassThroughServer"] as string);
            }
            
            set {
                ManagementObject["PassThroughServer"] = value;
            }
        }
        
        public string UniqueId {
            get {
                // Read-only in spirit only: a setter exists here as for every other property, and
                // it changes just the local copy.
                return (ManagementObject["UniqueId"] as string);
            }
            
            set {
                ManagementObject["UniqueId"] = value;
            }
        }
        
        /// <summary>
        /// Stores the given object as is and does no validation. GetInstances uses this constructor
        /// for each query row.
        /// </summary>
        public MSFT_MaskingSet(ManagementObject obj) {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// computerName defaults to "." (the local machine). An empty filter means no where clause.
        /// connectTimeout is used as a count of minutes for the search timeout.
        /// </summary>
        public static IList<MSFT_MaskingSet> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)  {
            List<MSFT_MaskingSet> mSFT_MaskingSets = new List<MSFT_MaskingSet>();
            // Builds the scope path by concatenation. For example, computerName "." gives
            // \\.\Root\Microsoft\Windows\Storage, and "SRV1" gives
            // \\SRV1\Root\Microsoft\Windows\Storage.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            // Connecting explicitly makes a bad machine name, missing namespace or access failure
            // throw here, before any query object is built.
            scope.Connect();
            string queryStr = "select * from MSFT_MaskingSet";
            // Only null or "" skip the where clause. Any other string, even whitespace, is
            // appended.
            if ((string.IsNullOrEmpty(filter) == false)) {
                // The filter text is appended verbatim with no quoting or escaping. For example,
                // filter "FriendlyName = 'A'" yields "select * from MSFT_MaskingSet where
                // FriendlyName = 'A'".
                queryStr = (queryStr + (" where " + filter));
            }
            ObjectQuery query = new ObjectQuery(queryStr);
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query)) {
                // The TimeSpan constructor takes hours, minutes and seconds, so the default 20
                // becomes a 20-minute timeout. It applies to the search through the searcher's
                // options, not to the Connect call above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The result collection and the searcher are disposed when their using blocks end.
                // Each ManagementObject is wrapped and added to the list inside the loop, before
                // that happens.
                using (ManagementObjectCollection results = searcher.Get()) {
                    foreach (ManagementObject currentObj in results) {
                        mSFT_MaskingSets.Add(new MSFT_MaskingSet(currentObj));
                    }
                }
            }
            // Returns an empty list, never null, when no instance matches. Errors from Connect or
            // the query propagate as exceptions instead.
            return mSFT_MaskingSets;
        }
        
        // Method AddInitiatorId
        public MSFT_MaskingSet_AddInitiatorIdReturnValue AddInitiatorId(Nullable<UInt32> HostType, string[] InitiatorIds, Nullable<bool> RunAsJob) {
            // GetMethodParameters returns the in-parameter object defined for this WMI method.
            // Each indexer name below must match a parameter name of that method exactly, or the
            // assignment throws.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddInitiatorId");
            // Nullable arguments left as null are assigned as null, so the parameter goes to WMI
            // with no value rather than a default.
            inParams["HostType"] = HostType;
            inParams["InitiatorIds"] = InitiatorIds;
            inParams["RunAsJob"] = RunAsJob;
            // InvokeMethod runs the method on the instance this wrapper holds, with no extra
            // InvokeMethodOptions. Its out-parameter object is wrapped without inspection, so
            // callers must read ReturnValue to learn the outcome.
            return new MSFT_MaskingSet_AddInitiatorIdReturnValue(ManagementObject.InvokeMethod("AddInitiatorId", inParams, null));
        }

        // Method RemoveInitiatorId
        public MSFT_MaskingSet_RemoveInitiatorIdReturnValue RemoveInitiatorId(string[] InitiatorIds, Nullable<bool> RunAsJob) {
            // Same sequence as AddInitiatorId but without HostType. InitiatorIds is passed through
            // as given, including null or an empty array.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemoveInitiatorId");
            inParams["InitiatorIds"] = InitiatorIds;
            inParams["RunAsJob"] = RunAsJob;
            return new MSFT_MaskingSet_RemoveInitiatorIdReturnValue(ManagementObject.InvokeMethod("RemoveInitiatorId", inParams, null));
        }

        // Method AddTargetPort
        public MSFT_MaskingSet_AddTargetPortReturnValue AddTargetPort(Nullable<bool> RunAsJob, string[] TargetPortAddresses) {
            // The arguments are assigned in the order RunAsJob then TargetPortAddresses. The order
            // does not matter to WMI, since parameters are set by name.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddTargetPort");
            inParams["RunAsJob"] = RunAsJob;
            inParams["TargetPortAddresses"] = TargetPortAddresses;
            return new MSFT_MaskingSet_AddTargetPortReturnValue(ManagementObject.InvokeMethod("AddTargetPort", inParams, null));
        }

        // Method RemoveTargetPort
        public MSFT_MaskingSet_RemoveTargetPortReturnValue RemoveTargetPort(Nullable<bool> RunAsJob, string[] TargetPortAddresses) {
            // Mirror of AddTargetPort: same two parameters, same invoke-and-wrap pattern,
            // different WMI method name.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemoveTargetPort");
            inParams["RunAsJob"] = RunAsJob;
            inParams["TargetPortAddresses"] = TargetPortAddresses;
            return new MSFT_MaskingSet_RemoveTargetPortReturnValue(ManagementObject.InvokeMethod("RemoveTargetPort", inParams, null));
        }

        // Method AddVirtualDisk
        public MSFT_MaskingSet_AddVirtualDiskReturnValue AddVirtualDisk(Nullable<UInt32>[] DeviceAccesses, string[] DeviceNumbers, Nullable<bool> RunAsJob, string[] VirtualDiskNames) {
            // This wrapper passes the four arrays through unchanged. It does not check that they
            // have matching lengths or contain values.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AddVirtualDisk");
            inParams["DeviceAccesses"] = DeviceAccesses;
            inParams["DeviceNumbers"] = DeviceNumbers;
            inParams["RunAsJob"] = RunAsJob;
            inParams["VirtualDiskNames"] = VirtualDiskNames;
            return new MSFT_MaskingSet_AddVirtualDiskReturnValue(ManagementObject.InvokeMethod("AddVirtualDisk", inParams, null));
        }

        // Method RemoveVirtualDisk
        public MSFT_MaskingSet_RemoveVirtualDiskReturnValue RemoveVirtualDisk(Nullable<bool> RunAsJob, string[] VirtualDiskNames) {
            // Removal takes only names and RunAsJob. Unlike AddVirtualDisk, there are no access or
            // device-number arrays.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("RemoveVirtualDisk");
            inParams["RunAsJob"] = RunAsJob;
            inParams["VirtualDiskNames"] = VirtualDiskNames;
            return new MSFT_MaskingSet_RemoveVirtualDiskReturnValue(ManagementObject.InvokeMethod("RemoveVirtualDisk", inParams, null));
        }

        // Method DeleteObject
        public MSFT_MaskingSet_DeleteObjectReturnValue DeleteObject(Nullable<bool> RunAsJob) {
            // Calls the WMI DeleteObject method on the wrapped instance. The ManagementObject held
            // here is not cleared afterwards, so this wrapper can still be read after the call.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("DeleteObject");
            inParams["RunAsJob"] = RunAsJob;
            return new MSFT_MaskingSet_DeleteObjectReturnValue(ManagementObject.InvokeMethod("DeleteObject", inParams, null));
        }

        // Method SetFriendlyName
        public MSFT_MaskingSet_SetFriendlyNameReturnValue SetFriendlyName(string FriendlyName) {
            // Sets the name through a WMI method call rather than the FriendlyName property
            // setter. That setter only changes the local object.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetFriendlyName");
            inParams["FriendlyName"] = FriendlyName;
            return new MSFT_MaskingSet_SetFriendlyNameReturnValue(ManagementObject.InvokeMethod("SetFriendlyName", inParams, null));
        }

        // Method GetSecurityDescriptor
        public MSFT_MaskingSet_GetSecurityDescriptorReturnValue GetSecurityDescriptor() {
            // The method takes no inputs, but the parameter object is still fetched, because this
            // InvokeMethod overload takes an in-parameter object.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
            return new MSFT_MaskingSet_GetSecurityDescriptorReturnValue(ManagementObject.InvokeMethod("GetSecurityDescriptor", inParams, null));
        }

        // Method SetSecurityDescriptor
        public MSFT_MaskingSet_SetSecurityDescriptorReturnValue SetSecurityDescriptor(string SecurityDescriptor) {
            // The descriptor string is passed to WMI unchanged. The result of the call is reported
            // only through the returned wrapper's ReturnValue and ExtendedStatus.
            ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
            inParams["SecurityDescriptor"] = SecurityDescriptor;
            return new MSFT_MaskingSet_SetSecurityDescriptorReturnValue(ManagementObject.InvokeMethod("SetSecurityDescriptor", inParams, null));
        }

        /// <summary>
        /// Typed view over the out-parameters of AddInitiatorId. Like the other nested result
        /// classes, it reads and writes the wrapped ManagementBaseObject by name and keeps no other
        /// state.
        /// </summary>
        public class MSFT_MaskingSet_AddInitiatorIdReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public string CreatedStorageJob {
                get {
                    // Null when the out-parameters carry no value for this name or the value is
                    // not a string.
                    return (ManagementBaseObject["CreatedStorageJob"] as string);
                }
                
                set {
                    ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    // The as cast returns the stored value only if it is an
                    // MSFT_StorageExtendedStatus instance, and null otherwise.
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public Nullable<UInt32> ReturnValue {
                get {
                    // Null when the method reported no return code. Otherwise it is the UInt32 the
                    // WMI method returned.
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public MSFT_MaskingSet_AddInitiatorIdReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Same three members as the AddInitiatorId result, bound to the out-parameters of
        /// RemoveInitiatorId.
        /// </summary>
        public class MSFT_MaskingSet_RemoveInitiatorIdReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public string CreatedStorageJob {
                get {
                    return (ManagementBaseObject["CreatedStorageJob"] as string);
                }
                
                set {
                    ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public Nullable<UInt32> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public MSFT_MaskingSet_RemoveInitiatorIdReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Out-parameter view for AddTargetPort, with the same CreatedStorageJob, ExtendedStatus
        /// and ReturnValue lookups.
        /// </summary>
        public class MSFT_MaskingSet_AddTargetPortReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public string CreatedStorageJob {
                get {
                    return (ManagementBaseObject["CreatedStorageJob"] as string);
                }
                
                set {
                    ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public Nullable<UInt32> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public MSFT_MaskingSet_AddTargetPortReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Out-parameter view for RemoveTargetPort. Its members mirror the AddTargetPort result
        /// exactly.
        /// </summary>
        public class MSFT_MaskingSet_RemoveTargetPortReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public string CreatedStorageJob {
                get {
                    return (ManagementBaseObject["CreatedStorageJob"] as string);
                }
                
                set {
                    ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public Nullable<UInt32> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public MSFT_MaskingSet_RemoveTargetPortReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Out-parameter view for AddVirtualDisk.
        /// </summary>
        public class MSFT_MaskingSet_AddVirtualDiskReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public string CreatedStorageJob {
                get {
                    return (ManagementBaseObject["CreatedStorageJob"] as string);
                }
                
                set {
                    ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public Nullable<UInt32> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public MSFT_MaskingSet_AddVirtualDiskReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Out-parameter view for RemoveVirtualDisk.
        /// </summary>
        public class MSFT_MaskingSet_RemoveVirtualDiskReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public string CreatedStorageJob {
                get {
                    return (ManagementBaseObject["CreatedStorageJob"] as string);
                }
                
                set {
                    ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public Nullable<UInt32> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public MSFT_MaskingSet_RemoveVirtualDiskReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Out-parameter view for DeleteObject, with the same three members as the other
        /// job-capable results.
        /// </summary>
        public class MSFT_MaskingSet_DeleteObjectReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public string CreatedStorageJob {
                get {
                    return (ManagementBaseObject["CreatedStorageJob"] as string);
                }
                
                set {
                    ManagementBaseObject["CreatedStorageJob"] = value;
                }
            }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public Nullable<UInt32> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public MSFT_MaskingSet_DeleteObjectReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Unlike the results above, this class has no CreatedStorageJob member, matching
        /// SetFriendlyName taking no RunAsJob argument.
        /// </summary>
        public class MSFT_MaskingSet_SetFriendlyNameReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public Nullable<UInt32> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public MSFT_MaskingSet_SetFriendlyNameReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Result of GetSecurityDescriptor. Besides status and return code, it carries the
        /// descriptor text as its only data output.
        /// </summary>
        public class MSFT_MaskingSet_GetSecurityDescriptorReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            public Nullable<UInt32> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public string SecurityDescriptor {
                get {
                    // Null when the method returned no descriptor or the value is not a string.
                    // The string is returned exactly as WMI supplied it.
                    return (ManagementBaseObject["SecurityDescriptor"] as string);
                }
                
                set {
                    ManagementBaseObject["SecurityDescriptor"] = value;
                }
            }
            
            public MSFT_MaskingSet_GetSecurityDescriptorReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Result of SetSecurityDescriptor: only ExtendedStatus and ReturnValue, with no job
        /// reference and no echo of the descriptor that was sent.
        /// </summary>
        public class MSFT_MaskingSet_SetSecurityDescriptorReturnValue {
            
            public ManagementBaseObject ManagementBaseObject { get; set; }
            
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return (ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus);
                }
                
                set {
                    ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            /// <summary>
            /// Null means no return code came back. Callers should check for a value before
            /// comparing it.
            /// </summary>
            public Nullable<UInt32> ReturnValue {
                get {
                    return (ManagementBaseObject["ReturnValue"] as Nullable<UInt32>);
                }
                
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public MSFT_MaskingSet_SetSecurityDescriptorReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
    }
}
