/*
 * Wraps one WMI voltage-sensor object from the root\cimv2 namespace and exposes each of its
 * properties as a typed get and set that indexes the wrapped object by property name. The static
 * GetInstances connects to a machine, runs a select over that class with an optional where clause,
 * and wraps each returned object. Every later property access and method call goes through the
 * ManagementObject stored at construction. SetPowerState and Reset forward to the WMI methods of
 * the same names on that object and return their numeric result. Property setters change only the
 * in-memory object, since nothing here calls Put.
 */
namespace MelvoTro.root.cimv2
{
    using System.Management;

    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Every member reads through ManagementObject, so an instance works only while that property
    /// holds a non-null object; otherwise each access throws NullReferenceException.
    /// </summary>
    public class CIM_VoltageSensor
    {
        /// <summary>
        /// Public and settable: replacing it points all properties and both methods at the new
        /// object, with no check of its WMI class.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public int? Accuracy
        {
            // Accuracy is sint16, boxed as Int16, so it is converted rather than cast.
            get => ManagementObject["Accuracy"]==null ? (int?) null : Convert.ToInt32(ManagementObject["Accuracy"]);
            // Assigning null clears the property on the local copy; the change reaches the machine
            // only if a caller later commits the object.
            set => ManagementObject["Accuracy"] = value;
        }
        
        public uint? Availability
        {
            get => ManagementObject["Availability"]==null ? (uint?) null : Convert.ToUInt32(ManagementObject["Availability"]);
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
            get => ManagementObject["ConfigManagerUserConfig"] as bool?;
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
            // Null is tested first so that ToDateTime is only handed a present value, which it
            // parses as DMTF-formatted datetime text.
            get => ManagementObject["InstallDate"]==null ? (DateTime?) null : ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
            set => ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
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
            get => ManagementObject["StatusInfo"]==null ? (uint?) null : Convert.ToUInt32(ManagementObject["StatusInfo"]);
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
        public CIM_VoltageSensor(ManagementObject obj)
        {
            // There is no null check, so a null argument surfaces only at the first property or
            // method use.
            ManagementObject = obj;
        }
        
        /// <summary>
        /// Returns a new list on each call, empty when nothing matches; connection and query
        /// failures propagate as exceptions rather than producing an empty list.
        /// </summary>
        public static IList<CIM_VoltageSensor> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
        
            var result = new List<CIM_VoltageSensor>();
        
            //Connect to the remote computer
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs before the searcher exists, so an unreachable machine or denied access
            // fails here, and connectTimeout plays no part in this step.
            scope.Connect();
        
	        //Run a query
            var strQuery = "select * from CIM_VoltageSensor";
            
            // Both null and empty filters skip the where clause, so the default lists every
            // instance.
            if (!string.IsNullOrEmpty(filter))
            {
            	// The filter is appended verbatim: "Status = 'OK'" gives select * from
            	// CIM_VoltageSensor where Status = 'OK', so the caller must pass valid WQL,
            	// including the quoting.
            	strQuery = strQuery + " where " + filter;
            }
        
    		ObjectQuery query = new ObjectQuery(strQuery);
        
            // The searcher pairs the connected scope with the query; the query is sent when Get is
            // called in the loop below.
            using (var mbs = new ManagementObjectSearcher(scope, query))
            {
            
            // TimeSpan(0, connectTimeout, 0) reads as hours, minutes, seconds, so the value counts
            // minutes: the default 20 allows the query up to 20 minutes.
            mbs.Options.Timeout = new TimeSpan(0,connectTimeout,0);              		
            
            //execute the query
            using (var found = mbs.Get())
            {
            foreach (ManagementObject m in  found)
            {
                // Each wrapper keeps the object returned by the searcher, so its setters and
                // method calls act on that instance.
                var newInstance = new CIM_VoltageSensor(m);
                
                result.Add(newInstance);
            }
            }
            }
            
            return result;     
         }		
		         
 		/// <summary>
 		/// Fills the WMI method's input object by parameter name, invokes it on the wrapped
 		/// instance and returns its ReturnValue; PowerState and Time are passed through unchanged,
 		/// nulls included.
 		/// </summary>
 		public uint? SetPowerState(
 		
				uint? PowerState, 
				string Time)
		{
			// GetMethodParameters must come first: it supplies an input object shaped by the
			// method's signature, and the names set below must match its parameters.
			var inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			// Null options mean default invocation settings; the call blocks until the method
			// returns its output object.
			var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
			// Null when the output has no ReturnValue or holds it boxed as a type other than uint.
			return outParams["ReturnValue"] as uint?;
		}
 		/// <summary>
 		/// Takes no inputs, yet still fetches the method's parameter object and passes it to Reset.
 		/// </summary>
 		public uint? Reset()
		{
			var inParams = ManagementObject.GetMethodParameters("Reset");
			var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
			// ReturnValue is read the same way as in SetPowerState, so null covers both a missing
			// value and a different boxed type.
			return outParams["ReturnValue"] as uint?;
		}
    }
}
