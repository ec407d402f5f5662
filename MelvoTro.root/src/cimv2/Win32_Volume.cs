using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// Represents the Win32_Volume instance
	/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
	/// </summary>
	public class Win32_Volume
	{
		#region Properties

		/// <summary>
		/// Gets or sets the underlying WMI object
		/// </summary>
		public ManagementObject ManagementObject { get; set; }


		/// <summary>
		/// Gets or sets the Access property value
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public UInt32? Access
		{
			get { return ManagementObject["Access"] as UInt16?; }
			set { ManagementObject["Access"] = value; }  
		}

        /// <summary>
        /// Gets or sets the Automount property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? Automount
        {
            get { return ManagementObject["Automount"] as Boolean?; }
            set { ManagementObject["Automount"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Availability property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt32? Availability
        {
            get { return ManagementObject["Availability"] as UInt16?; }
            set { ManagementObject["Availability"] = value; }  
        }

        /// <summary>
        /// Gets or sets the BlockSize property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt64? BlockSize
        {
            get { return ManagementObject["BlockSize"] as UInt64?; }
            set { ManagementObject["BlockSize"] = value; }  
        }

        /// <summary>
        /// Gets or sets the BootVolume property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? BootVolume
        {
            get { return ManagementObject["BootVolume"] as Boolean?; }
            set { ManagementObject["BootVolume"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Capacity property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt64? Capacity
        {
            get { return ManagementObject["Capacity"] as UInt64?; }
            set { ManagementObject["Capacity"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Caption property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String Caption
        {
            get { return ManagementObject["Caption"] as String; }
            set { ManagementObject["Caption"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Compressed property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? Compressed
        {
            get { return ManagementObject["Compressed"] as Boolean?; }
            set { ManagementObject["Compressed"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ConfigManagerErrorCode property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt32? ConfigManagerErrorCode
        {
            get { return ManagementObject["ConfigManagerErrorCode"] as UInt32?; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ConfigManagerUserConfig property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? ConfigManagerUserConfig
        {
            get { return ManagementObject["ConfigManagerUserConfig"] as Boolean?; }
            set { ManagementObject["ConfigManagerUserConfig"] = value; }  
        }

        /// <summary>
        /// Gets or sets the CreationClassName property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String CreationClassName
        {
            get { return ManagementObject["CreationClassName"] as String; }
            set { ManagementObject["CreationClassName"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Description property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String Description
        {
            get { return ManagementObject["Description"] as String; }
            set { ManagementObject["Description"] = value; }  
        }

        /// <summary>
        /// Gets or sets the DeviceID property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String DeviceID
        {
            get { return ManagementObject["DeviceID"] as String; }
            set { ManagementObject["DeviceID"] = value; }  
        }

        /// <summary>
        /// Gets or sets the DirtyBitSet property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? DirtyBitSet
        {
            get { return ManagementObject["DirtyBitSet"] as Boolean?; }
            set { ManagementObject["DirtyBitSet"] = value; }  
        }

        /// <summary>
        /// Gets or sets the DriveLetter property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String DriveLetter
        {
            get { return ManagementObject["DriveLetter"] as String; }
            set { ManagementObject["DriveLetter"] = value; }  
        }

        /// <summary>
        /// Gets or sets the DriveType property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt32? DriveType
        {
            get { return ManagementObject["DriveType"] as UInt32?; }
            set { ManagementObject["DriveType"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorCleared property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? ErrorCleared
        {
            get { return ManagementObject["ErrorCleared"] as Boolean?; }
            set { ManagementObject["ErrorCleared"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorDescription property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String ErrorDescription
        {
            get { return ManagementObject["ErrorDescription"] as String; }
            set { ManagementObject["ErrorDescription"] = value; }  
        }

        /// <summary>
        /// Gets or sets the ErrorMethodology property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String ErrorMethodology
        {
            get { return ManagementObject["ErrorMethodology"] as String; }
            set { ManagementObject["ErrorMethodology"] = value; }  
        }

        /// <summary>
        /// Gets or sets the FileSystem property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String FileSystem
        {
            get { return ManagementObject["FileSystem"] as String; }
            set { ManagementObject["FileSystem"] = value; }  
        }

        /// <summary>
        /// Gets or sets the FreeSpace property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt64? FreeSpace
        {
            get { return ManagementObject["FreeSpace"] as UInt64?; }
            set { ManagementObject["FreeSpace"] = value; }  
        }

        /// <summary>
        /// Gets or sets the IndexingEnabled property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? IndexingEnabled
        {
            get { return ManagementObject["IndexingEnabled"] as Boolean?; }
            set { ManagementObject["IndexingEnabled"] = value; }  
        }

        /// <summary>
        /// Gets or sets the InstallDate property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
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
        /// Gets or sets the Label property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String Label
        {
            get { return ManagementObject["Label"] as String; }
            set { ManagementObject["Label"] = value; }  
        }

        /// <summary>
        /// Gets or sets the LastErrorCode property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt32? LastErrorCode
        {
            get { return ManagementObject["LastErrorCode"] as UInt32?; }
            set { ManagementObject["LastErrorCode"] = value; }  
        }

        /// <summary>
        /// Gets or sets the MaximumFileNameLength property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt32? MaximumFileNameLength
        {
            get { return ManagementObject["MaximumFileNameLength"] as UInt32?; }
            set { ManagementObject["MaximumFileNameLength"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Name property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String Name
        {
            get { return ManagementObject["Name"] as String; }
            set { ManagementObject["Name"] = value; }  
        }

        /// <summary>
        /// Gets or sets the NumberOfBlocks property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt64? NumberOfBlocks
        {
            get { return ManagementObject["NumberOfBlocks"] as UInt64?; }
            set { ManagementObject["NumberOfBlocks"] = value; }  
        }

        /// <summary>
        /// Gets or sets the PageFilePresent property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? PageFilePresent
        {
            get { return ManagementObject["PageFilePresent"] as Boolean?; }
            set { ManagementObject["PageFilePresent"] = value; }  
        }

        /// <summary>
        /// Gets or sets the PNPDeviceID property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String PNPDeviceID
        {
            get { return ManagementObject["PNPDeviceID"] as String; }
            set { ManagementObject["PNPDeviceID"] = value; }  
        }

        /// <summary>
        /// Gets or sets the PowerManagementCapabilities property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt32?[] PowerManagementCapabilities
        {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
            set { ManagementObject["PowerManagementCapabilities"] = value; }  
        }

        /// <summary>
        /// Gets or sets the PowerManagementSupported property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? PowerManagementSupported
        {
            get { return ManagementObject["PowerManagementSupported"] as Boolean?; }
            set { ManagementObject["PowerManagementSupported"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Purpose property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String Purpose
        {
            get { return ManagementObject["Purpose"] as String; }
            set { ManagementObject["Purpose"] = value; }  
        }

        /// <summary>
        /// Gets or sets the QuotasEnabled property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? QuotasEnabled
        {
            get { return ManagementObject["QuotasEnabled"] as Boolean?; }
            set { ManagementObject["QuotasEnabled"] = value; }  
        }

        /// <summary>
        /// Gets or sets the QuotasIncomplete property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? QuotasIncomplete
        {
            get { return ManagementObject["QuotasIncomplete"] as Boolean?; }
            set { ManagementObject["QuotasIncomplete"] = value; }  
        }

        /// <summary>
        /// Gets or sets the QuotasRebuilding property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? QuotasRebuilding
        {
            get { return ManagementObject["QuotasRebuilding"] as Boolean?; }
            set { ManagementObject["QuotasRebuilding"] = value; }  
        }

        /// <summary>
        /// Gets or sets the SerialNumber property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt32? SerialNumber
        {
            get { return ManagementObject["SerialNumber"] as UInt32?; }
            set { ManagementObject["SerialNumber"] = value; }  
        }

        /// <summary>
        /// Gets or sets the Status property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String Status
        {
            get { return ManagementObject["Status"] as String; }
            set { ManagementObject["Status"] = value; }  
        }

        /// <summary>
        /// Gets or sets the StatusInfo property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public UInt32? StatusInfo
        {
            get { return ManagementObject["StatusInfo"] as UInt16?; }
            set { ManagementObject["StatusInfo"] = value; }  
        }

        /// <summary>
        /// Gets or sets the SupportsDiskQuotas property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? SupportsDiskQuotas
        {
            get { return ManagementObject["SupportsDiskQuotas"] as Boolean?; }
            set { ManagementObject["SupportsDiskQuotas"] = value; }  
        }

        /// <summary>
        /// Gets or sets the SupportsFileBasedCompression property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? SupportsFileBasedCompression
        {
            get { return ManagementObject["SupportsFileBasedCompression"] as Boolean?; }
            set { ManagementObject["SupportsFileBasedCompression"] = value; }  
        }

        /// <summary>
        /// Gets or sets the SystemCreationClassName property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String SystemCreationClassName
        {
            get { return ManagementObject["SystemCreationClassName"] as String; }
            set { ManagementObject["SystemCreationClassName"] = value; }  
        }

        /// <summary>
        /// Gets or sets the SystemName property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public String SystemName
        {
            get { return ManagementObject["SystemName"] as String; }
            set { ManagementObject["SystemName"] = value; }  
        }

        /// <summary>
        /// Gets or sets the SystemVolume property value
        /// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
        /// </summary>
        public Boolean? SystemVolume
        {
            get { return ManagementObject["SystemVolume"] as Boolean?; }
            set { ManagementObject["SystemVolume"] = value; }  
        }

		#endregion
		
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the Win32_Volume class
		/// </summary>
		/// <param name="obj">Win32_Volume ManagementObject</param>
		public Win32_Volume(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Retrieves a collection of Win32_Volume instances
		/// </summary>
		/// <param name="computerName">Computer Name</param>
		/// <param name="filter">Filter string for query to retrieve Win32_Volume</param>
		/// <param name="connectTimeout">Query timeout in minutes</param>
		/// <returns>Collection of Win32_Volume MI instances</returns>
		public static IList<Win32_Volume> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var mgmtObjs = new List<Win32_Volume>();
			
			var scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
			scope.Connect();
			var query = string.Format("select * from Win32_Volume");
			if (!string.IsNullOrEmpty(filter))
			{
				query += " where " + filter;
			}
			var objectQuery = new ObjectQuery( query );
			
			
			var searcher = new ManagementObjectSearcher(scope, objectQuery);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject  mgmtObj in searcher.Get())
			{
				var tObj = new Win32_Volume(mgmtObj);
				mgmtObjs.Add(tObj);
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

		/// <summary>
		/// Invokes Chkdsk method
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public UInt32? Chkdsk( Boolean? FixErrors, Boolean? ForceDismount, Boolean? OkToRunAtBootUp, Boolean? RecoverBadSectors, Boolean? SkipFolderCycle, Boolean? VigorousIndexCheck )
		{
			var inParams = ManagementObject.GetMethodParameters("Chkdsk");
			inParams[ "FixErrors" ] = FixErrors;
			inParams[ "ForceDismount" ] = ForceDismount;
			inParams[ "OkToRunAtBootUp" ] = OkToRunAtBootUp;
			inParams[ "RecoverBadSectors" ] = RecoverBadSectors;
			inParams[ "SkipFolderCycle" ] = SkipFolderCycle;
			inParams[ "VigorousIndexCheck" ] = VigorousIndexCheck;
			    
			var outParams = ManagementObject.InvokeMethod("Chkdsk", inParams, null);
			return outParams[ "ReturnValue" ] as UInt32?;
			}

		/// <summary>
		/// Invokes ScheduleAutoChk method
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public static UInt32? ScheduleAutoChk( string[] Volume, string computerName = "." )
		{
			var mgmtClass = new ManagementClass(string.Format(@"\\{0}\:Win32_Volume", computerName));
			var inParams = mgmtClass.GetMethodParameters("ScheduleAutoChk");
			inParams[ "Volume" ] = Volume;
			    
			var outParams = mgmtClass.InvokeMethod("ScheduleAutoChk", inParams, null);
			return outParams[ "ReturnValue" ] as UInt32?;
			}

		/// <summary>
		/// Invokes ExcludeFromAutoChk method
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public static UInt32? ExcludeFromAutoChk( string[] Volume, string computerName = "." )
		{
			var mgmtClass = new ManagementClass(string.Format(@"\\{0}\:Win32_Volume", computerName));
			var inParams = mgmtClass.GetMethodParameters("ExcludeFromAutoChk");
			inParams[ "Volume" ] = Volume;
			    
			var outParams = mgmtClass.InvokeMethod("ExcludeFromAutoChk", inParams, null);
			return outParams[ "ReturnValue" ] as UInt32?;
			}

		/// <summary>
		/// Invokes Format method
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public UInt32? Format( UInt32? ClusterSize, Boolean? EnableCompression, String FileSystem, String Label, Boolean? QuickFormat, UInt32? Version )
		{
			var inParams = ManagementObject.GetMethodParameters("Format");
			inParams[ "ClusterSize" ] = ClusterSize;
			inParams[ "EnableCompression" ] = EnableCompression;
			inParams[ "FileSystem" ] = FileSystem;
			inParams[ "Label" ] = Label;
			inParams[ "QuickFormat" ] = QuickFormat;
			inParams[ "Version" ] = Version;
			    
			var outParams = ManagementObject.InvokeMethod("Format", inParams, null);
			return outParams[ "ReturnValue" ] as UInt32?;
			}

		/// <summary>
		/// Invokes Defrag method
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public Win32_Volume_DefragReturnValue Defrag( Boolean? Force )
		{
			var inParams = ManagementObject.GetMethodParameters("Defrag");
			inParams[ "Force" ] = Force;
			    
			var outParams = ManagementObject.InvokeMethod("Defrag", inParams, null);
			return new Win32_Volume_DefragReturnValue(outParams);
			}

		/// <summary>
		/// Invokes DefragAnalysis method
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public Win32_Volume_DefragAnalysisReturnValue DefragAnalysis(  )
		{
			var inParams = ManagementObject.GetMethodParameters("DefragAnalysis");
			    
			var outParams = ManagementObject.InvokeMethod("DefragAnalysis", inParams, null);
			return new Win32_Volume_DefragAnalysisReturnValue(outParams);
			}

		/// <summary>
		/// Invokes AddMountPoint method
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public UInt32? AddMountPoint( String Directory )
		{
			var inParams = ManagementObject.GetMethodParameters("AddMountPoint");
			inParams[ "Directory" ] = Directory;
			    
			var outParams = ManagementObject.InvokeMethod("AddMountPoint", inParams, null);
			return outParams[ "ReturnValue" ] as UInt32?;
			}

		/// <summary>
		/// Invokes Mount method
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public UInt32? Mount(  )
		{
			var inParams = ManagementObject.GetMethodParameters("Mount");
			    
			var outParams = ManagementObject.InvokeMethod("Mount", inParams, null);
			return outParams[ "ReturnValue" ] as UInt32?;
			}

		/// <summary>
		/// Invokes Dismount method
		/// Documentation: https://msdn.microsoft.com/en-us/library/aa394515.aspx
		/// </summary>
		public UInt32? Dismount( Boolean? Force, Boolean? Permanent )
		{
			var inParams = ManagementObject.GetMethodParameters("Dismount");
			inParams[ "Force" ] = Force;
			inParams[ "Permanent" ] = Permanent;
			    
			var outParams = ManagementObject.InvokeMethod("Dismount", inParams, null);
			return outParams[ "ReturnValue" ] as UInt32?;
			}

		#endregion

		
			/// <summary>
			/// Return value (wrapper) for the Defrag method
			/// </summary>
			public class Win32_Volume_DefragReturnValue
			{
				/// <summary>
				/// Gets or sets the underlying WMI return value
				/// </summary>
				public ManagementBaseObject ManagementBaseObject {get; set;}
				
				
					/// <summary>
					/// Gets or sets the DefragAnalysis value
					/// </summary>
					public object DefragAnalysis
					{
						get { return ManagementBaseObject["DefragAnalysis"]; }
						set { ManagementBaseObject["DefragAnalysis"] = value; }
					}
		
					/// <summary>
					/// Gets or sets the ReturnValue value
					/// </summary>
					public UInt32? ReturnValue
					{
						get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
						set { ManagementBaseObject["ReturnValue"] = value; }
					}
				

				/// <summary>
				/// Initializes a new instance of the Win32_Volume_DefragReturnValue class
				/// </summary>
				/// <param name="obj">ManagementBaseObject</param>
				public Win32_Volume_DefragReturnValue(ManagementBaseObject obj) {
					ManagementBaseObject = obj;
				}
			}

		
			/// <summary>
			/// Return value (wrapper) for the DefragAnalysis method
			/// </summary>
			public class Win32_Volume_DefragAnalysisReturnValue
			{
				/// <summary>
				/// Gets or sets the underlying WMI return value
				/// </summary>
				public ManagementBaseObject ManagementBaseObject {get; set;}
				
				
					/// <summary>
					/// Gets or sets the DefragAnalysis value
					/// </summary>
					public object DefragAnalysis
					{
						get { return ManagementBaseObject["DefragAnalysis"]; }
						set { ManagementBaseObject["DefragAnalysis"] = value; }
					}
		
					/// <summary>
					/// Gets or sets the DefragRecommended value
					/// </summary>
					public Boolean? DefragRecommended
					{
						get { return ManagementBaseObject["DefragRecommended"] as Boolean?; }
						set { ManagementBaseObject["DefragRecommended"] = value; }
					}
		
					/// <summary>
					/// Gets or sets the ReturnValue value
					/// </summary>
					public UInt32? ReturnValue
					{
						get { return ManagementBaseObject["ReturnValue"] as UInt32?; }
						set { ManagementBaseObject["ReturnValue"] = value; }
					}
				

				/// <summary>
				/// Initializes a new instance of the Win32_Volume_DefragAnalysisReturnValue class
				/// </summary>
				/// <param name="obj">ManagementBaseObject</param>
				public Win32_Volume_DefragAnalysisReturnValue(ManagementBaseObject obj) {
					ManagementBaseObject = obj;
				}
			}

	}
}
