using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// Represents the CIM_Memory instance
	/// </summary>
	public class CIM_Memory
	{
		#region Properties

		/// <summary>
		/// Gets or sets the underlying WMI object
		/// </summary>
		public ManagementObject ManagementObject { get; set; }


		/// <summary>
		/// Gets or sets the Access property value
		/// </summary>
		public UInt32? Access
		{
			get { return ManagementObject["Access"] as UInt32?; }
			set { ManagementObject["Access"] = value; }  
		}

        /// <summary>
        /// Gets or sets the AdditionalErrorData property value
        /// </summary>
        public byte?[] AdditionalErrorData
        {
            get { return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["AdditionalErrorData"]); }
            set { ManagementObject["AdditionalErrorData"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Availability property value
        /// </summary>
        public UInt32? Availability
        {
            get { return ManagementObject["Availability"] as UInt16?; }
            set { ManagementObject["Availability"] = value; }  
        }

        /// <summary>
        /// Gets or sets the BlockSize property value
        /// </summary>
        public UInt64? BlockSize
        {
            get { return ManagementObject["BlockSize"] as UInt64?; }
            set { ManagementObject["BlockSize"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Caption property value
        /// </summary>
        public String Caption
        {
            get { return ManagementObject["Caption"] as String; }
            set { ManagementObject["Caption"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ConfigManagerErrorCode property value
        /// </summary>
        public UInt32? ConfigManagerErrorCode
        {
            get { return ManagementObject["ConfigManagerErrorCode"] as UInt32?; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ConfigManagerUserConfig property value
        /// </summary>
        public Boolean? ConfigManagerUserConfig
        {
            get { return ManagementObject["ConfigManagerUserConfig"] as Boolean?; }
            set { ManagementObject["ConfigManagerUserConfig"] = value; }  
        }

        /// <summary>
        /// Gets or sets the CorrectableError property value
        /// </summary>
        public Boolean? CorrectableError
        {
            get { return ManagementObject["CorrectableError"] as Boolean?; }
            set { ManagementObject["CorrectableError"] = value; }  
        }

        /// <summary>
        /// Gets or sets the CreationClassName property value
        /// </summary>
        public String CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as String; }
            set { ManagementObject["CreationClassName"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Description property value
        /// </summary>
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }  
        }

        /// <summary>
        /// Gets or sets the DeviceID property value
        /// </summary>
        public String DeviceID
        {
            get { return ManagementObject["DeviceID"] as String; }
            set { ManagementObject["DeviceID"] = value; }  
        }

        /// <summary>
        /// Gets or sets the EndingAddress property value
        /// </summary>
        public UInt64? EndingAddress
        {
            get { return ManagementObject["EndingAddress"] as UInt64?; }
            set { ManagementObject["EndingAddress"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorAccess property value
        /// </summary>
        public UInt32? ErrorAccess
        {
            get { return ManagementObject["ErrorAccess"] as UInt32?; }
            set { ManagementObject["ErrorAccess"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorAddress property value
        /// </summary>
        public UInt64? ErrorAddress
        {
            get { return ManagementObject["ErrorAddress"] as UInt64?; }
            set { ManagementObject["ErrorAddress"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorCleared property value
        /// </summary>
        public Boolean? ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as Boolean?; }
            set { ManagementObject["ErrorCleared"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorData property value
        /// </summary>
        public byte?[] ErrorData
        {
            get
            {
                return CIM_VolatileStorage.ToNullableByteArray(ManagementObject["ErrorData"]);
            }
            set { ManagementObject["ErrorData"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorDataOrder property value
        /// </summary>
        public UInt32? ErrorDataOrder
        {
            get { return ManagementObject["ErrorDataOrder"] as UInt32?; }
            set { ManagementObject["ErrorDataOrder"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorDescription property value
        /// </summary>
        public String ErrorDescription
        {
            get { return ManagementObject["ErrorDescription"] as String; }
            set { ManagementObject["ErrorDescription"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorInfo property value
        /// </summary>
        public UInt32? ErrorInfo
        {
            get { return ManagementObject["ErrorInfo"] as UInt32?; }
            set { ManagementObject["ErrorInfo"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorMethodology property value
        /// </summary>
        public String ErrorMethodology
        {
            get { return ManagementObject["ErrorMethodology"] as String; }
            set { ManagementObject["ErrorMethodology"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorResolution property value
        /// </summary>
        public UInt64? ErrorResolution
        {
            get { return ManagementObject["ErrorResolution"] as UInt64?; }
            set { ManagementObject["ErrorResolution"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorTime property value
        /// </summary>
        public DateTime? ErrorTime
        {
            get 
            { 
                if( ManagementObject["ErrorTime"] != null )
                    return ManagementDateTimeConverter.ToDateTime( ManagementObject["ErrorTime"] as string );
                else
                    return null;
            }
            set { ManagementObject["ErrorTime"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorTransferSize property value
        /// </summary>
        public UInt32? ErrorTransferSize
        {
            get { return ManagementObject["ErrorTransferSize"] as UInt32?; }
            set { ManagementObject["ErrorTransferSize"] = value; }  
        }

        /// <summary>
        /// Gets or sets the InstallDate property value
        /// </summary>
        public DateTime? InstallDate
        {
            get 
            { 
                if( ManagementObject["InstallDate"] != null )
                    return ManagementDateTimeConverter.ToDateTime( ManagementObject["InstallDate"] as string );
                else
                    return null;
            }
            set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }  
        }

        /// <summary>
        /// Gets or sets the LastErrorCode property value
        /// </summary>
        public UInt32? LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as UInt32?; }
            set { ManagementObject["LastErrorCode"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Name property value
        /// </summary>
        public String Name
        {
            get { return ManagementObject["Name"] as String; }
            set { ManagementObject["Name"] = value; }  
        }

        /// <summary>
        /// Gets or sets the NumberOfBlocks property value
        /// </summary>
        public UInt64? NumberOfBlocks
        {
            get { return ManagementObject["NumberOfBlocks"] as UInt64?; }
            set { ManagementObject["NumberOfBlocks"] = value; }  
        }

        /// <summary>
        /// Gets or sets the OtherErrorDescription property value
        /// </summary>
        public String OtherErrorDescription
        {
            get { return ManagementObject["OtherErrorDescription"] as String; }
            set { ManagementObject["OtherErrorDescription"] = value; }  
        }

        /// <summary>
        /// Gets or sets the PNPDeviceID property value
        /// </summary>
        public String PNPDeviceID
        {
            get { return ManagementObject["PNPDeviceID"] as String; }
            set { ManagementObject["PNPDeviceID"] = value; }  
        }

        /// <summary>
        /// Gets or sets the PowerManagementCapabilities property value
        /// </summary>
        public UInt32?[] PowerManagementCapabilities
        {
            get
            {
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
            }
            set { ManagementObject["PowerManagementCapabilities"] = value; }  
        }

        /// <summary>
        /// Gets or sets the PowerManagementSupported property value
        /// </summary>
        public Boolean? PowerManagementSupported
        {
            get { return ManagementObject["PowerManagementSupported"] as Boolean?; }
            set { ManagementObject["PowerManagementSupported"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Purpose property value
        /// </summary>
        public String Purpose
        {
            get { return ManagementObject["Purpose"] as String; }
            set { ManagementObject["Purpose"] = value; }  
        }

        /// <summary>
        /// Gets or sets the StartingAddress property value
        /// </summary>
        public UInt64? StartingAddress
        {
            get { return ManagementObject["StartingAddress"] as UInt64?; }
            set { ManagementObject["StartingAddress"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Status property value
        /// </summary>
        public String Status
        {
            get { return ManagementObject["Status"] as String; }
            set { ManagementObject["Status"] = value; }  
        }

        /// <summary>
        /// Gets or sets the StatusInfo property value
        /// </summary>
        public UInt32? StatusInfo
        {
            get { return ManagementObject["StatusInfo"] as UInt16?; }
            set { ManagementObject["StatusInfo"] = value; }  
        }

        /// <summary>
        /// Gets or sets the SystemCreationClassName property value
        /// </summary>
        public String SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as String; }
            set { ManagementObject["SystemCreationClassName"] = value; }  
        }

        /// <summary>
        /// Gets or sets the SystemLevelAddress property value
        /// </summary>
        public Boolean? SystemLevelAddress
        {
            get { return ManagementObject["SystemLevelAddress"] as Boolean?; }
            set { ManagementObject["SystemLevelAddress"] = value; }  
        }

        /// <summary>
        /// Gets or sets the SystemName property value
        /// </summary>
        public String SystemName
        {
            get { return ManagementObject["SystemName"] as String; }
            set { ManagementObject["SystemName"] = value; }  
        }

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the CIM_Memory class
		/// </summary>
		/// <param name="obj">CIM_Memory ManagementObject</param>
		public CIM_Memory(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Retrieves a collection of CIM_Memory instances
		/// </summary>
		/// <param name="computerName">Computer Name</param>
		/// <param name="filter">Filter string for query to retrieve CIM_Memory</param>
		/// <param name="connectTimeout">Query timeout in minutes</param>
		/// <returns>Collection of CIM_Memory MI instances</returns>
		public static IList<CIM_Memory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var mgmtObjs = new List<CIM_Memory>();
			
			var scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
			scope.Connect();
			var query = string.Format("select * from CIM_Memory");
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			var objectQuery = new ObjectQuery( query );
			
			
			using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
			{
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using (var results = searcher.Get())
				{
					foreach (ManagementObject  mgmtObj in results)
					{
						var tObj = new CIM_Memory(mgmtObj);
						mgmtObjs.Add(tObj);
					}
				}
			}
			
			return mgmtObjs;
		}

		/// <summary>
		/// Invokes SetPowerState method
		/// </summary>
		public UInt32? SetPowerState( UInt32? PowerState, string Time )
		{
			var inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams[ "PowerState" ] = PowerState;
			inParams[ "Time" ] = Time;
			    
			var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
			return outParams[ "ReturnValue" ] as UInt32?;
			}

		/// <summary>
		/// Invokes Reset method
		/// </summary>
		public UInt32? Reset(  )
		{
			var inParams = ManagementObject.GetMethodParameters("Reset");
			    
			var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);
			return outParams[ "ReturnValue" ] as UInt32?;
			}

		#endregion

		
	}
}
