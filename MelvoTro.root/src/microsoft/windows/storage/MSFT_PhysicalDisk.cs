/*
 * Wraps one WMI storage physical-disk instance, taken from the Root\Microsoft\Windows\Storage
 * namespace, as typed C# properties and method calls. Each property reads or writes the named
 * value on the held ManagementObject. Scalar getters use `as` casts, so a missing value or a value
 * of another boxed type comes back as null. Array getters pass through the shared
 * CIM_VolatileStorage.ToNullableUIntArray helper. GetInstances builds wrappers from a WQL query.
 * Each instance method fills a parameter object, invokes the provider method and wraps the output
 * in a nested result class.
 */
namespace MelvoTro.root.microsoft.windows.storage
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    public class MSFT_PhysicalDisk
    {
        /// <summary>
        /// Every property and method on this class goes through this object, and none of them check
        /// it for null, so a null value makes each accessor throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public UInt64? AllocatedSize
        {
            // The `as UInt64?` cast only succeeds when the boxed value is exactly a UInt64: a
            // boxed UInt64 of 4096 comes back as 4096, while a boxed UInt32 or a null value comes
            // back as null rather than being widened.
            get { return ManagementObject["AllocatedSize"] as UInt64?; }
            // Assigning changes only the in-memory instance, because this class never calls Put;
            // the provider sees the change only if a caller commits the object.
            set { ManagementObject["AllocatedSize"] = value; }
        }
        public UInt32? BusType
        {
            // Returned as the provider's raw numeric code; nothing here maps it to a name.
            get { return ManagementObject["BusType"] as UInt32?; }
            set { ManagementObject["BusType"] = value; }
        }
        public UInt32?[] CannotPoolReason
        {
            // Array values go through the helper rather than an `as` cast, because C# array
            // variance does not cover value types and a boxed UInt32[] cannot be cast directly to
            // UInt32?[].
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["CannotPoolReason"]); }
            // The setter stores the UInt32?[] as given, without the conversion the getter applies.
            set { ManagementObject["CannotPoolReason"] = value; }
        }
        public Boolean? CanPool
        {
            get { return ManagementObject["CanPool"] as Boolean?; }
            set { ManagementObject["CanPool"] = value; }
        }
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }
        }
        public String DeviceId
        {
            get { return ManagementObject["DeviceId"] as String; }
            set { ManagementObject["DeviceId"] = value; }
        }
        public UInt32? EnclosureNumber
        {
            get { return ManagementObject["EnclosureNumber"] as UInt32?; }
            set { ManagementObject["EnclosureNumber"] = value; }
        }
        public String FirmwareVersion
        {
            get { return ManagementObject["FirmwareVersion"] as String; }
            set { ManagementObject["FirmwareVersion"] = value; }
        }
        public String FriendlyName
        {
            get { return ManagementObject["FriendlyName"] as String; }
            set { ManagementObject["FriendlyName"] = value; }
        }
        public UInt32? HealthStatus
        {
            get { return ManagementObject["HealthStatus"] as UInt32?; }
            set { ManagementObject["HealthStatus"] = value; }
        }
        public Boolean? IsIndicationEnabled
        {
            get { return ManagementObject["IsIndicationEnabled"] as Boolean?; }
            set { ManagementObject["IsIndicationEnabled"] = value; }
        }
        public Boolean? IsPartial
        {
            get { return ManagementObject["IsPartial"] as Boolean?; }
            set { ManagementObject["IsPartial"] = value; }
        }
        public UInt64? LogicalSectorSize
        {
            get { return ManagementObject["LogicalSectorSize"] as UInt64?; }
            set { ManagementObject["LogicalSectorSize"] = value; }
        }
        public String Manufacturer
        {
            get { return ManagementObject["Manufacturer"] as String; }
            set { ManagementObject["Manufacturer"] = value; }
        }
        public UInt32? MediaType
        {
            get { return ManagementObject["MediaType"] as UInt32?; }
            set { ManagementObject["MediaType"] = value; }
        }
        public String Model
        {
            get { return ManagementObject["Model"] as String; }
            set { ManagementObject["Model"] = value; }
        }
        public String ObjectId
        {
            get { return ManagementObject["ObjectId"] as String; }
            set { ManagementObject["ObjectId"] = value; }
        }
        public UInt32?[] OperationalStatus
        {
            // This uses the same helper conversion as CannotPoolReason, so the status codes arrive
            // as a nullable array.
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]); }
            set { ManagementObject["OperationalStatus"] = value; }
        }
        public String OtherCannotPoolReasonDescription
        {
            get { return ManagementObject["OtherCannotPoolReasonDescription"] as String; }
            set { ManagementObject["OtherCannotPoolReasonDescription"] = value; }
        }
        public String PartNumber
        {
            get { return ManagementObject["PartNumber"] as String; }
            set { ManagementObject["PartNumber"] = value; }
        }
        public String PassThroughClass
        {
            get { return ManagementObject["PassThroughClass"] as String; }
            set { ManagementObject["PassThroughClass"] = value; }
        }
        public String PassThroughIds
        {
            get { return ManagementObject["PassThroughIds"] as String; }
            set { ManagementObject["PassThroughIds"] = value; }
        }
        public String PassThroughNamespace
        {
            get { return ManagementObject["PassThroughNamespace"] as String; }
            set { ManagementObject["PassThroughNamespace"] = value; }
        }
        public String PassThroughServer
        {
            get { return ManagementObject["PassThroughServer"] as String; }
            set { ManagementObject["PassThroughServer"] = value; }
        }
        public String PhysicalLocation
        {
            get { return ManagementObject["PhysicalLocation"] as String; }
            set { ManagementObject["PhysicalLocation"] = value; }
        }
        public UInt64? PhysicalSectorSize
        {
            get { return ManagementObject["PhysicalSectorSize"] as UInt64?; }
            set { ManagementObject["PhysicalSectorSize"] = value; }
        }
        public String SerialNumber
        {
            get { return ManagementObject["SerialNumber"] as String; }
            set { ManagementObject["SerialNumber"] = value; }
        }
        public UInt64? Size
        {
            get { return ManagementObject["Size"] as UInt64?; }
            set { ManagementObject["Size"] = value; }
        }
        public UInt32? SlotNumber
        {
            get { return ManagementObject["SlotNumber"] as UInt32?; }
            set { ManagementObject["SlotNumber"] = value; }
        }
        public String SoftwareVersion
        {
            get { return ManagementObject["SoftwareVersion"] as String; }
            set { ManagementObject["SoftwareVersion"] = value; }
        }
        public UInt32? SpindleSpeed
        {
            get { return ManagementObject["SpindleSpeed"] as UInt32?; }
            set { ManagementObject["SpindleSpeed"] = value; }
        }
        public UInt32?[] SupportedUsages
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["SupportedUsages"]); }
            set { ManagementObject["SupportedUsages"] = value; }
        }
        public String UniqueId
        {
            get { return ManagementObject["UniqueId"] as String; }
            set { ManagementObject["UniqueId"] = value; }
        }
        public UInt32? UniqueIdFormat
        {
            get { return ManagementObject["UniqueIdFormat"] as UInt32?; }
            set { ManagementObject["UniqueIdFormat"] = value; }
        }
        public UInt32? Usage
        {
            get { return ManagementObject["Usage"] as UInt32?; }
            set { ManagementObject["Usage"] = value; }
        }

        /// <summary>
        /// The constructor keeps the given object without checking it for null or checking which
        /// WMI class it belongs to.
        /// </summary>
        public MSFT_PhysicalDisk(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary>
        /// This connects to the storage namespace on computerName, queries every instance of the
        /// class, optionally narrowed by filter, and returns one wrapper per result.
        /// </summary>
        public static IList<MSFT_PhysicalDisk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
    {
        var result = new List<MSFT_PhysicalDisk>();
        
        // The escaped literal gives a UNC-style path; with the default computerName "." it is
        // \\.\Root\Microsoft\Windows\Storage, which addresses the local machine.
        var scope = new ManagementScope("\\\\" + computerName + "\\Root\\Microsoft\\Windows\\Storage");
        // The explicit Connect makes an unreachable machine or missing namespace fail here with an
        // exception, and this method does not catch it.
        scope.Connect();
        
        var queryString = "select * from MSFT_PhysicalDisk";
		// A null or empty filter leaves the query unfiltered. Any other text is appended verbatim,
		// so the filter "Size > 0" produces select * from MSFT_PhysicalDisk where Size > 0, and
		// the filter must be valid WQL.
		if (!string.IsNullOrEmpty(filter))
			queryString += " where " + filter;
        var query = new ObjectQuery(queryString);
        using (var searcher = new ManagementObjectSearcher(scope, query))
        {
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default of 20 allows 20 minutes. The limit applies to the query through the searcher
            // options, not to the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // The searcher and the collection are disposed when the loop ends, while the wrapped
            // objects stay referenced by the returned list.
            using (var objectCollection = searcher.Get())
            {
                foreach(ManagementObject obj in objectCollection)
                {
                    result.Add(new MSFT_PhysicalDisk(obj));
                }
            }
        }
        // When nothing matches, the list is empty rather than null.
        return result;
    }
        
        /// <summary>
        /// Each invoker follows the same order: fetch the parameter template for the method name,
        /// fill the inputs, call InvokeMethod synchronously with default options (the null
        /// argument), and wrap the returned output object.
        /// </summary>
        public MSFT_PhysicalDisk_MaintenanceReturnValue Maintenance(Boolean? EnableIndication)
        {
            var parameters = ManagementObject.GetMethodParameters("Maintenance");

            // A null argument is passed through as null; no default is substituted here.
            parameters["EnableIndication"] = EnableIndication;
            // The same method name string must appear in both GetMethodParameters and
            // InvokeMethod, or the parameters of one method would be sent with a call to another.
            return new MSFT_PhysicalDisk_MaintenanceReturnValue(ManagementObject.InvokeMethod("Maintenance", parameters, null));
        }
        
        public MSFT_PhysicalDisk_ResetReturnValue Reset()
        {
            var parameters = ManagementObject.GetMethodParameters("Reset");

            // Reset takes no inputs, so the fetched parameter object is passed back untouched.
            return new MSFT_PhysicalDisk_ResetReturnValue(ManagementObject.InvokeMethod("Reset", parameters, null));
        }
        
        /// <summary>
        /// Nothing here re-reads the instance after the call, so the FriendlyName property on this
        /// wrapper still reports the value it held before.
        /// </summary>
        public MSFT_PhysicalDisk_SetFriendlyNameReturnValue SetFriendlyName(String FriendlyName)
        {
            var parameters = ManagementObject.GetMethodParameters("SetFriendlyName");

            parameters["FriendlyName"] = FriendlyName;
            return new MSFT_PhysicalDisk_SetFriendlyNameReturnValue(ManagementObject.InvokeMethod("SetFriendlyName", parameters, null));
        }
        
        /// <summary>
        /// This follows the SetFriendlyName pattern, with the text stored under the Description
        /// parameter.
        /// </summary>
        public MSFT_PhysicalDisk_SetDescriptionReturnValue SetDescription(String Description)
        {
            var parameters = ManagementObject.GetMethodParameters("SetDescription");

            parameters["Description"] = Description;
            return new MSFT_PhysicalDisk_SetDescriptionReturnValue(ManagementObject.InvokeMethod("SetDescription", parameters, null));
        }
        
        /// <summary>
        /// The usage code is sent raw, and its range is not checked before the call.
        /// </summary>
        public MSFT_PhysicalDisk_SetUsageReturnValue SetUsage(UInt32? Usage)
        {
            var parameters = ManagementObject.GetMethodParameters("SetUsage");

            parameters["Usage"] = Usage;
            return new MSFT_PhysicalDisk_SetUsageReturnValue(ManagementObject.InvokeMethod("SetUsage", parameters, null));
        }
        
        /// <summary>
        /// Only a MediaType code is sent; no other attribute is set through this call.
        /// </summary>
        public MSFT_PhysicalDisk_SetAttributesReturnValue SetAttributes(UInt32? MediaType)
        {
            var parameters = ManagementObject.GetMethodParameters("SetAttributes");

            parameters["MediaType"] = MediaType;
            return new MSFT_PhysicalDisk_SetAttributesReturnValue(ManagementObject.InvokeMethod("SetAttributes", parameters, null));
        }
        
        public MSFT_PhysicalDisk_IsDeviceCacheEnabledReturnValue IsDeviceCacheEnabled()
        {
            var parameters = ManagementObject.GetMethodParameters("IsDeviceCacheEnabled");

            // The answer comes back in the output object and is read through the
            // IsDeviceCacheEnabled property of the returned wrapper, next to ReturnValue.
            return new MSFT_PhysicalDisk_IsDeviceCacheEnabledReturnValue(ManagementObject.InvokeMethod("IsDeviceCacheEnabled", parameters, null));
        }
        
        public MSFT_PhysicalDisk_IsPowerProtectedReturnValue IsPowerProtected()
        {
            var parameters = ManagementObject.GetMethodParameters("IsPowerProtected");

            // The answer is read through the IsPowerProtected property of the returned wrapper.
            return new MSFT_PhysicalDisk_IsPowerProtectedReturnValue(ManagementObject.InvokeMethod("IsPowerProtected", parameters, null));
        }

        /// <summary>
        /// This class wraps the output object of one Maintenance call. ReturnValue holds the
        /// provider's numeric status code, and ExtendedStatus holds the extra status data.
        /// </summary>
        public class MSFT_PhysicalDisk_MaintenanceReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                // This is null when the value is absent or is not an MSFT_StorageExtendedStatus.
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                // Setting a value edits only the local output copy and sends nothing back to the
                // provider.
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_PhysicalDisk_MaintenanceReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// This class has the same shape as the Maintenance result and wraps the output of Reset.
        /// </summary>
        public class MSFT_PhysicalDisk_ResetReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_PhysicalDisk_ResetReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// This class wraps the output of SetFriendlyName with the same two fields.
        /// </summary>
        public class MSFT_PhysicalDisk_SetFriendlyNameReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_PhysicalDisk_SetFriendlyNameReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// This class wraps the output of SetDescription with the same two fields.
        /// </summary>
        public class MSFT_PhysicalDisk_SetDescriptionReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_PhysicalDisk_SetDescriptionReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// This class wraps the output of SetUsage with the same two fields.
        /// </summary>
        public class MSFT_PhysicalDisk_SetUsageReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_PhysicalDisk_SetUsageReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// This class wraps the output of SetAttributes with the same two fields.
        /// </summary>
        public class MSFT_PhysicalDisk_SetAttributesReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_PhysicalDisk_SetAttributesReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Besides the common two fields, this result carries the Boolean answer of
        /// IsDeviceCacheEnabled.
        /// </summary>
        public class MSFT_PhysicalDisk_IsDeviceCacheEnabledReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            public Boolean? IsDeviceCacheEnabled
            {
                // The result can be null as well as true or false; null means the value was absent
                // or was not a boxed Boolean.
                get { return ManagementBaseObject["IsDeviceCacheEnabled"] as Boolean?; }
                set { ManagementBaseObject["IsDeviceCacheEnabled"] = value; }
            }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            public MSFT_PhysicalDisk_IsDeviceCacheEnabledReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Besides the common two fields, this result carries the Boolean answer of
        /// IsPowerProtected.
        /// </summary>
        public class MSFT_PhysicalDisk_IsPowerProtectedReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public MSFT_StorageExtendedStatus ExtendedStatus
            {
                get { return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
                set { ManagementBaseObject["ExtendedStatus"] = value; }
            }

            public Boolean? IsPowerProtected
            {
                // This is null when the output holds no Boolean under this name.
                get { return ManagementBaseObject["IsPowerProtected"] as Boolean?; }
                set { ManagementBaseObject["IsPowerProtected"] = value; }
            }

            public UInt32? ReturnValue
            {
                get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

            /// <summary>
            /// The constructor keeps the output object as given, with no null check.
            /// </summary>
            public MSFT_PhysicalDisk_IsPowerProtectedReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
