/*
 * Wraps one WMI current-sensor object from root\cimv2, mapping each property to a typed accessor
 * over the wrapped object's name-based indexer. GetInstances connects to the named machine,
 * selects all instances of the class, narrowed by an optional where clause, and wraps each one.
 * The wrapper's ManagementObject is the only state, shared by every accessor and both methods.
 * SetPowerState and Reset invoke the WMI methods of those names and return the numeric
 * ReturnValue. Setters alter only the object in memory, since Put is never called here.
 */
namespace MelvoTro.root.cimv2
{
    using System.Management;

    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Each member indexes ManagementObject directly, so a null object makes every access throw
    /// NullReferenceException.
    /// </summary>
    public class CIM_CurrentSensor
    {
        /// <summary>
        /// Being settable, this property lets a caller swap the target object, which every accessor
        /// and method then uses.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public int? Accuracy
        {
            get => ManagementObject["Accuracy"] as int?;
            set => ManagementObject["Accuracy"] = value;
        }
        
        public uint? Availability
        {
            get => ManagementObject["Availability"] == null ? (uint?) null : Convert.ToUInt32(ManagementObject["Availability"]);
            set => ManagementObject["Availability"] = value;
        }
        
        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }
        
        public uint? ConfigManagerErrorCode
        {
            get => ManagementObject["ConfigManagerErrorCode"] as uint?;
            set => ManagementObject["ConfigManagerErrorCode"] = value;
        }
        
        public bool? ConfigManagerUserConfig
        {
            // The as cast gives null for an absent property and also when the stored value is
            // boxed as anything but bool.
            get => ManagementObject["ConfigManagerUserConfig"] as bool?;
            // The assignment updates only this in-memory object, and null clears the property on
            // it.
            set => ManagementObject["ConfigManagerUserConfig"] = value;
        }
        
        public string CreationClassName
        {
            get => ManagementObject["CreationClassName"] as string;
            set => ManagementObject["CreationClassName"] = value;
        }
        
        public int? CurrentReading
        {
            get => ManagementObject["CurrentReading"] as int?;
            set => ManagementObject["CurrentReading"] = value;
        }
        
        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }
        
        public string DeviceID
        {
            get => ManagementObject["DeviceID"] as string;
            set => ManagementObject["DeviceID"] = value;
        }
        
        public bool? ErrorCleared
        {
            get => ManagementObject["ErrorCleared"] as bool?;
            set => ManagementObject["ErrorCleared"] = value;
        }
        
        public string ErrorDescription
        {
            get => ManagementObject["ErrorDescription"] as string;
            set => ManagementObject["ErrorDescription"] = value;
        }
        
        public DateTime? InstallDate
        {
            // Conversion runs only for a non-null value, since ToDateTime is given the DMTF
            // datetime string stored in the property.
            get => ManagementObject["InstallDate"]==null ? (DateTime?) null : ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            set => ManagementObject["InstallDate"] = value;
        }
        
        public bool? IsLinear
        {
            get => ManagementObject["IsLinear"] as bool?;
            set => ManagementObject["IsLinear"] = value;
        }
        
        public uint? LastErrorCode
        {
            get => ManagementObject["LastErrorCode"] as uint?;
            set => ManagementObject["LastErrorCode"] = value;
        }
        
        public int? LowerThresholdCritical
        {
            get => ManagementObject["LowerThresholdCritical"] as int?;
            set => ManagementObject["LowerThresholdCritical"] = value;
        }
        
        public int? LowerThresholdFatal
        {
            get => ManagementObject["LowerThresholdFatal"] as int?;
            set => ManagementObject["LowerThresholdFatal"] = value;
        }
        
        public int? LowerThresholdNonCritical
        {
            get => ManagementObject["LowerThresholdNonCritical"] as int?;
            set => ManagementObject["LowerThresholdNonCritical"] = value;
        }
        
        public int? MaxReadable
        {
            get => ManagementObject["MaxReadable"] as int?;
            set => ManagementObject["MaxReadable"] = value;
        }
        
        public int? MinReadable
        {
            get => ManagementObject["MinReadable"] as int?;
            set => ManagementObject["MinReadable"] = value;
        }
        
        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }
        
        public int? NominalReading
        {
            get => ManagementObject["NominalReading"] as int?;
            set => ManagementObject["NominalReading"] = value;
        }
        
        public int? NormalMax
        {
            get => ManagementObject["NormalMax"] as int?;
            set => ManagementObject["NormalMax"] = value;
        }
        
        public int? NormalMin
        {
            get => ManagementObject["NormalMin"] as int?;
            set => ManagementObject["NormalMin"] = value;
        }
        
        public string PNPDeviceID
        {
            get => ManagementObject["PNPDeviceID"] as string;
            set => ManagementObject["PNPDeviceID"] = value;
        }
        
        public uint?[] PowerManagementCapabilities
        {
            get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
            set => ManagementObject["PowerManagementCapabilities"] = value;
        }
        
        public bool? PowerManagementSupported
        {
            get => ManagementObject["PowerManagementSupported"] as bool?;
            set => ManagementObject["PowerManagementSupported"] = value;
        }
        
        public uint? Resolution
        {
            get => ManagementObject["Resolution"] as uint?;
            set => ManagementObject["Resolution"] = value;
        }
        
        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }
        
        public uint? StatusInfo
        {
            get => ManagementObject["StatusInfo"] as uint?;
            set => ManagementObject["StatusInfo"] = value;
        }
        
        public string SystemCreationClassName
        {
            get => ManagementObject["SystemCreationClassName"] as string;
            set => ManagementObject["SystemCreationClassName"] = value;
        }
        
        public string SystemName
        {
            get => ManagementObject["SystemName"] as string;
            set => ManagementObject["SystemName"] = value;
        }
        
        public int? Tolerance
        {
            get => ManagementObject["Tolerance"] as int?;
            set => ManagementObject["Tolerance"] = value;
        }
        
        public int? UpperThresholdCritical
        {
            get => ManagementObject["UpperThresholdCritical"] as int?;
            set => ManagementObject["UpperThresholdCritical"] = value;
        }
        
        public int? UpperThresholdFatal
        {
            get => ManagementObject["UpperThresholdFatal"] as int?;
            set => ManagementObject["UpperThresholdFatal"] = value;
        }
        
        public int? UpperThresholdNonCritical
        {
            get => ManagementObject["UpperThresholdNonCritical"] as int?;
            set => ManagementObject["UpperThresholdNonCritical"] = value;
        }

        /// <summary>
        /// Primary constructor used by WMI.
        /// </summary>
        public CIM_CurrentSensor(ManagementObject obj)
        {
            // Stored without checks, so a null argument shows up only when a member is first used.
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Builds a new list per call, empty when nothing matches; errors from connecting or
        /// querying are thrown to the caller, never turned into an empty list.
        /// </summary>
        public static IList<CIM_CurrentSensor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
        
            var result = new List<CIM_CurrentSensor>();
        
            //Connect to the remote computer
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The connection is made before the searcher is created, so a failed connection stops
            // the call here, unaffected by connectTimeout.
            scope.Connect();
        
	        //Run a query
            var strQuery = "select * from CIM_CurrentSensor";
            
            // With a null or empty filter no where clause is added, which returns every instance.
            if (!string.IsNullOrEmpty(filter))
            {
            	// The text is inserted as is: "IsLinear = TRUE" yields select * from
            	// CIM_CurrentSensor where IsLinear = TRUE, so quoting and syntax are the caller's
            	// job.
            	strQuery = strQuery + " where " + filter;
            }
        
    		ObjectQuery query = new ObjectQuery(strQuery);
        
            // The query itself runs when Get is called on this searcher in the loop below.
            using (var mbs = new ManagementObjectSearcher(scope, query))
            {
            
            // The second TimeSpan argument is minutes, so the default 20 lets the query run up to
            // 20 minutes.
            mbs.Options.Timeout = new TimeSpan(0,connectTimeout,0);              		
            
            //execute the query
            using (var found = mbs.Get())
            foreach (ManagementObject m in  found)
            {
                // Each wrapper holds the searcher's own object, so changes through it apply to
                // that instance.
                var newInstance = new CIM_CurrentSensor(m);
                
                result.Add(newInstance);
            }
            }
            
            return result;     
         }		
		         
 		/// <summary>
 		/// Assigns PowerState and Time by name, invokes SetPowerState on the wrapped object and
 		/// returns the resulting ReturnValue, with null inputs passed on as they are.
 		/// </summary>
 		public uint? SetPowerState(
 		
				uint? PowerState, 
				string Time)
		{
			// Fetching the parameter object first is needed because its shape comes from the
			// method signature and the names set next must match it.
			var inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			// Invoked synchronously with default options; the output parameters come back as an
			// object.
			var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
			// Null results when ReturnValue is missing or boxed as something other than uint.
			return outParams["ReturnValue"] as uint?;
		}
 		/// <summary>
 		/// Still fetches and passes the method's empty parameter object, though Reset takes no
 		/// inputs.
 		/// </summary>
 		public uint? Reset()
		{
			var inParams = ManagementObject.GetMethodParameters("Reset");
			var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
			// ReturnValue is read as in SetPowerState, so null stands for either a missing value
			// or another boxed type.
			return outParams["ReturnValue"] as uint?;
		}
    }
}
