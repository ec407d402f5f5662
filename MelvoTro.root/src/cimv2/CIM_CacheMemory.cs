/*
 * Wraps one WMI object from the root\cimv2 namespace and exposes its properties as typed C#
 * members. Every getter and setter reads or writes straight through the object's string indexer,
 * and no values are cached. GetInstances is the usual entry point: it connects to a machine, runs
 * a select over CIM_CacheMemory and wraps each result. Scalar getters cast the boxed value with
 * as, date getters parse DMTF strings, and array getters hand off to conversion helpers on
 * CIM_VolatileStorage. SetPowerState and Reset invoke WMI methods on the same wrapped object.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// A getter reads the wrapped object each time it is called, so it reflects that object at that
    /// moment. Setters change only the in-memory ManagementObject, and nothing in this class calls
    /// Put to send changes back to WMI.
    /// </summary>
    public class CIM_CacheMemory
    {
        /// <summary>
        /// Every member of the class depends on this object. Its setter is public, so replacing it
        /// redirects all later reads, writes and method calls, and a null value makes each of them
        /// throw NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public Nullable<System.UInt32> Access
        {
            // The as cast gives null when the property is null and also when the value is boxed as
            // any type other than UInt32, so a null result does not by itself prove the property
            // is empty.
            get { return ManagementObject["Access"] as Nullable<System.UInt32>; }
            set { ManagementObject["Access"] = value; }
        }

        public Nullable<System.Byte>[] AdditionalErrorData
        {
            get {
                // The raw value, which may be null, is converted by the static helper on
                // CIM_VolatileStorage, which Win32_CacheMemory uses too.
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["AdditionalErrorData"]);
            }
            // The setter hands the Nullable<Byte>[] to the indexer unchanged and does none of the
            // conversion the getter does.
            set { ManagementObject["AdditionalErrorData"] = value; }
        }

        public Nullable<System.UInt32> Associativity
        {
            get { return ManagementObject["Associativity"] as Nullable<System.UInt32>; }
            set { ManagementObject["Associativity"] = value; }
        }

        public Nullable<System.UInt32> Availability
        {
            get { return ManagementObject["Availability"] as Nullable<System.UInt32>; }
            set { ManagementObject["Availability"] = value; }
        }

        public Nullable<System.UInt64> BlockSize
        {
            get { return ManagementObject["BlockSize"] as Nullable<System.UInt64>; }
            set { ManagementObject["BlockSize"] = value; }
        }

        public Nullable<System.UInt32> CacheType
        {
            get { return ManagementObject["CacheType"] as Nullable<System.UInt32>; }
            set { ManagementObject["CacheType"] = value; }
        }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        public Nullable<System.UInt32> ConfigManagerErrorCode
        {
            get { return ManagementObject["ConfigManagerErrorCode"] as Nullable<System.UInt32>; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }
        }

        public Nullable<System.Boolean> ConfigManagerUserConfig
        {
            get { return ManagementObject["ConfigManagerUserConfig"] as Nullable<System.Boolean>; }
            set { ManagementObject["ConfigManagerUserConfig"] = value; }
        }

        public Nullable<System.Boolean> CorrectableError
        {
            get { return ManagementObject["CorrectableError"] as Nullable<System.Boolean>; }
            set { ManagementObject["CorrectableError"] = value; }
        }

        public string CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        public string DeviceID
        {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

        public Nullable<System.UInt64> EndingAddress
        {
            get { return ManagementObject["EndingAddress"] as Nullable<System.UInt64>; }
            set { ManagementObject["EndingAddress"] = value; }
        }

        public Nullable<System.UInt32> ErrorAccess
        {
            get { return ManagementObject["ErrorAccess"] as Nullable<System.UInt32>; }
            set { ManagementObject["ErrorAccess"] = value; }
        }

        public Nullable<System.UInt64> ErrorAddress
        {
            get { return ManagementObject["ErrorAddress"] as Nullable<System.UInt64>; }
            set { ManagementObject["ErrorAddress"] = value; }
        }

        public Nullable<System.Boolean> ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as Nullable<System.Boolean>; }
            set { ManagementObject["ErrorCleared"] = value; }
        }

        public Nullable<System.Byte>[] ErrorData
        {
            get {
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ErrorData"]);
            }
            set { ManagementObject["ErrorData"] = value; }
        }

        public Nullable<System.UInt32> ErrorDataOrder
        {
            get { return ManagementObject["ErrorDataOrder"] as Nullable<System.UInt32>; }
            set { ManagementObject["ErrorDataOrder"] = value; }
        }

        public string ErrorDescription
        {
            get { return ManagementObject["ErrorDescription"] as string; }
            set { ManagementObject["ErrorDescription"] = value; }
        }

        public Nullable<System.UInt32> ErrorInfo
        {
            get { return ManagementObject["ErrorInfo"] as Nullable<System.UInt32>; }
            set { ManagementObject["ErrorInfo"] = value; }
        }

        public string ErrorMethodology
        {
            get { return ManagementObject["ErrorMethodology"] as string; }
            set { ManagementObject["ErrorMethodology"] = value; }
        }

        public Nullable<System.UInt64> ErrorResolution
        {
            get { return ManagementObject["ErrorResolution"] as Nullable<System.UInt64>; }
            set { ManagementObject["ErrorResolution"] = value; }
        }

        public Nullable<DateTime> ErrorTime
        {
            get {
				// The null test comes first so that ManagementDateTimeConverter.ToDateTime only
				// ever receives a present value. A missing date returns null instead of being
				// parsed.
				if(ManagementObject["ErrorTime"] != null)
				{
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["ErrorTime"] as string);
				} else {
					return null;
				}
			}
            // A null value clears the property. Otherwise the DateTime is turned back into a DMTF
            // string with the same converter the getter parses with, so a value that is set and
            // then read comes back through matching formats.
            set { ManagementObject["ErrorTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        public Nullable<System.UInt32> ErrorTransferSize
        {
            get { return ManagementObject["ErrorTransferSize"] as Nullable<System.UInt32>; }
            set { ManagementObject["ErrorTransferSize"] = value; }
        }

        public Nullable<System.UInt32> FlushTimer
        {
            get { return ManagementObject["FlushTimer"] as Nullable<System.UInt32>; }
            set { ManagementObject["FlushTimer"] = value; }
        }

        public Nullable<DateTime> InstallDate
        {
            get {
				if(ManagementObject["InstallDate"] != null)
				{
					return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
				} else {
					return null;
				}
			}
            // Uses the same rule as ErrorTime: HasValue decides between writing a DMTF string and
            // clearing the property.
            set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        public Nullable<System.UInt32> LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as Nullable<System.UInt32>; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

        public Nullable<System.UInt32> Level
        {
            get { return ManagementObject["Level"] as Nullable<System.UInt32>; }
            set { ManagementObject["Level"] = value; }
        }

        public Nullable<System.UInt32> LineSize
        {
            get { return ManagementObject["LineSize"] as Nullable<System.UInt32>; }
            set { ManagementObject["LineSize"] = value; }
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        public Nullable<System.UInt64> NumberOfBlocks
        {
            get { return ManagementObject["NumberOfBlocks"] as Nullable<System.UInt64>; }
            set { ManagementObject["NumberOfBlocks"] = value; }
        }

        public string OtherErrorDescription
        {
            get { return ManagementObject["OtherErrorDescription"] as string; }
            set { ManagementObject["OtherErrorDescription"] = value; }
        }

        public string PNPDeviceID
        {
            get { return ManagementObject["PNPDeviceID"] as string; }
            set { ManagementObject["PNPDeviceID"] = value; }
        }

        public Nullable<System.UInt32>[] PowerManagementCapabilities
        {
            // Follows the same helper pattern as the byte-array properties, but with UInt32
            // elements.
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
            set { ManagementObject["PowerManagementCapabilities"] = value; }
        }

        public Nullable<System.Boolean> PowerManagementSupported
        {
            get { return ManagementObject["PowerManagementSupported"] as Nullable<System.Boolean>; }
            set { ManagementObject["PowerManagementSupported"] = value; }
        }

        public string Purpose
        {
            get { return ManagementObject["Purpose"] as string; }
            set { ManagementObject["Purpose"] = value; }
        }

        public Nullable<System.UInt32> ReadPolicy
        {
            get { return ManagementObject["ReadPolicy"] as Nullable<System.UInt32>; }
            set { ManagementObject["ReadPolicy"] = value; }
        }

        public Nullable<System.UInt32> ReplacementPolicy
        {
            get { return ManagementObject["ReplacementPolicy"] as Nullable<System.UInt32>; }
            set { ManagementObject["ReplacementPolicy"] = value; }
        }

        public Nullable<System.UInt64> StartingAddress
        {
            get { return ManagementObject["StartingAddress"] as Nullable<System.UInt64>; }
            set { ManagementObject["StartingAddress"] = value; }
        }

        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        public Nullable<System.UInt32> StatusInfo
        {
            get { return ManagementObject["StatusInfo"] as Nullable<System.UInt32>; }
            set { ManagementObject["StatusInfo"] = value; }
        }

        public string SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as string; }
            set { ManagementObject["SystemCreationClassName"] = value; }
        }

        public Nullable<System.Boolean> SystemLevelAddress
        {
            get { return ManagementObject["SystemLevelAddress"] as Nullable<System.Boolean>; }
            set { ManagementObject["SystemLevelAddress"] = value; }
        }

        public string SystemName
        {
            get { return ManagementObject["SystemName"] as string; }
            set { ManagementObject["SystemName"] = value; }
        }

        public Nullable<System.UInt32> WritePolicy
        {
            get { return ManagementObject["WritePolicy"] as Nullable<System.UInt32>; }
            set { ManagementObject["WritePolicy"] = value; }
        }

        /// <summary>
        /// Stores the given object without copying or checking it. Because every member reads it
        /// lazily, a null argument only fails at the first property access or method call.
        /// </summary>
        public CIM_CacheMemory(ManagementObject obj) {
            this.ManagementObject = obj;
        }
        
        /// <summary>
        /// Gets all instances of the CIM_CacheMemory class.
        /// </summary>
        public static IList<CIM_CacheMemory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // Results collect here. A query that matches nothing returns this empty list, not
            // null.
            var retVal = new List<CIM_CacheMemory>();
            // With the default computerName ".", the path is \\.\root\cimv2, which is the local
            // machine. Any other name is inserted into the path as given.
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect is called explicitly, so a connection failure surfaces as an exception here,
            // before any query is built or run.
            scope.Connect();
            string query = "select * from CIM_CacheMemory";
            if(!String.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim as the WQL condition and must already be valid
                // WQL. For example, "Level = 3" yields select * from CIM_CacheMemory where Level =
                // 3. A null or empty filter selects every instance.
                query += " where " + filter;
            }
            var queryObj = new ObjectQuery(query);
            using (var searcher = new ManagementObjectSearcher(scope, queryObj))
            {
                // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot. The
                // default of 20 therefore gives a 20-minute timeout, and it applies to the search,
                // not to scope.Connect above.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Both the searcher and the result collection are disposed on exit, while the
                // wrapped ManagementObject instances stay referenced from the returned list.
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results) {
                        retVal.Add(new CIM_CacheMemory(obj));
                    }
                }
            }
            return retVal;
        }

        public UInt32? SetPowerState(UInt32? PowerState, string Time) {
            // GetMethodParameters returns the input-parameter object for the named method, and the
            // PowerState and Time slots are filled in before the call.
            var inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			// Time is passed on as the raw string the caller supplies. Unlike the date properties,
			// nothing here converts it to DMTF.
			inParams["Time"] = Time;
            // Passing null options uses the default invoke options. The returned object carries
            // the method's output parameters.
            var result = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
            // The as cast yields null if ReturnValue is absent or is boxed as anything other than
            // UInt32.
            return result["ReturnValue"] as UInt32?;
        }

        public UInt32? Reset() {
            // The parameter object is still fetched and passed to InvokeMethod, even though Reset
            // fills in no values.
            var inParams = ManagementObject.GetMethodParameters("Reset");
            var result = ManagementObject.InvokeMethod("Reset", inParams, null);
            return result["ReturnValue"] as UInt32?;
        }
    }
}
