/*
 * Wraps one Win32_VoltageProbe object from root\cimv2, giving every WMI property a typed accessor
 * that reads or writes the wrapped object by name. GetInstances opens a connection to the chosen
 * machine, queries that class with an optional WQL condition and returns one wrapper per result.
 * All accessors and both methods share the single ManagementObject held by the wrapper.
 * SetPowerState and Reset call the matching WMI methods on it and return the numeric ReturnValue.
 * Writes through the setters stay local, because no code here commits the object with Put.
 */
namespace MelvoTro.root.cimv2
{
    using System.Management;

    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Nothing validates the wrapped object, so every member depends on ManagementObject being set
    /// and of a class that has these property names.
    /// </summary>
    public class Win32_VoltageProbe
    {
        /// <summary>
        /// Reassigning this property silently retargets all accessors and both methods at another
        /// object.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public int? Accuracy
        {
            get => ManagementObject["Accuracy"] as int?;
            set => ManagementObject["Accuracy"] = value;
        }
        
        public uint? Availability
        {
            // The as cast to ushort? returns null for a missing property and also for a value boxed
            // as any other numeric type, with no exception either way.
            get => ManagementObject["Availability"] as ushort?;
            // Only the local object changes here; a null assignment clears the property on that
            // copy.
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
            // The value is checked for null before conversion because ToDateTime parses the stored
            // DMTF datetime string and is given nothing when the property is absent.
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
            get => ManagementObject["StatusInfo"] as ushort?;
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
        public Win32_VoltageProbe(ManagementObject obj)
        {
            // The argument is stored as given, so a null object fails later, at the first member
            // use.
            ManagementObject = obj;
        }
        
        /// <summary>
        /// A fresh list is built per call and is empty when no instance matches; failures from
        /// Connect or the query are not caught and reach the caller.
        /// </summary>
        public static IList<Win32_VoltageProbe> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
        
            var result = new List<Win32_VoltageProbe>();
        
            //Connect to the remote computer
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // The scope path is \\ plus computerName plus \root\cimv2, and the default "." names
            // the local machine; connecting happens before any query.
            scope.Connect();
        
	        //Run a query
            var strQuery = "select * from Win32_VoltageProbe";
            
            // The where clause is added only for a non-empty filter, so null and "" both select
            // all instances.
            if (!string.IsNullOrEmpty(filter))
            {
            	// Concatenated without checks: "CurrentReading > 0" produces select * from
            	// Win32_VoltageProbe where CurrentReading > 0, so malformed WQL fails when the
            	// query runs.
            	strQuery = strQuery + " where " + filter;
            }
        
    		ObjectQuery query = new ObjectQuery(strQuery);
        
            // Get on this searcher, called in the loop below, is what executes the query against
            // the connected scope.
            using (var mbs = new ManagementObjectSearcher(scope, query))
            {
                // The middle TimeSpan argument is minutes, so connectTimeout counts minutes for the
                // query, not for the earlier Connect.
                mbs.Options.Timeout = new TimeSpan(0,connectTimeout,0);              		
                
                //execute the query
                using (var found = mbs.Get())
                {
                    foreach (ManagementObject m in  found)
                    {
                        // The wrapper holds the returned object itself, so edits and method calls through
                        // it act on that instance.
                        var newInstance = new Win32_VoltageProbe(m);
                        
                        result.Add(newInstance);
                    }
                }
            }
            
            return result;     
         }		
		         
 		/// <summary>
 		/// Sets the two inputs by name on the method's parameter object, invokes SetPowerState on
 		/// the wrapped instance and returns the ReturnValue it reports.
 		/// </summary>
 		public uint? SetPowerState(
 		
				uint? PowerState, 
				string Time)
		{
			// The parameter object comes from the method definition, so the names PowerState and
			// Time used next must match it exactly.
			var inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			// The call is synchronous with default options and yields the output parameters as an
			// object.
			var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
			// A missing ReturnValue or one boxed as a type other than uint turns into null.
			return outParams["ReturnValue"] as uint?;
		}
 		/// <summary>
 		/// Passes the method's empty parameter object and returns the ReturnValue from Reset.
 		/// </summary>
 		public uint? Reset()
		{
			var inParams = ManagementObject.GetMethodParameters("Reset");
			var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
			// Null here has the same two causes as in SetPowerState: no ReturnValue, or one of
			// another boxed type.
			return outParams["ReturnValue"] as uint?;
		}
    }
}
