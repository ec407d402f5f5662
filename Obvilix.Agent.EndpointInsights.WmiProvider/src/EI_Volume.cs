/*
 * Exposes the EI_Volume WMI class, with one instance per volume held in EI_Plus.VolumeInstances.
 * GetVolumeDetails runs setup with Program.Main and returns a single placeholder if the status is
 * not zero. Otherwise, when the EI_Volume module is enabled, it loads the class definition into
 * EI_Plus.endpointInsightsScopeClasses, lets EI_Plus.PopulateModuleClass fill the shared list, and
 * copies each entry into a new object. The registry entry follows whether or not the module is
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Management.Instrumentation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Collections;
using System.Management;
using System.Data; //added for datatable use
using System.Security.Cryptography;
using Microsoft.Win32;
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System.Linq;


namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    // This class must match the Name param in the .mof file
    [ManagementEntity (Name="EI_Volume")]
   
    public class EI_Volume
    {

		/// <summary>
		/// Attaches the assembly resolver once, before EI_Volume is first used.
		/// </summary>
		static EI_Volume()
		{
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
		}

		#region Property Decelerations

		/// <summary>
		/// Caption and DeviceID together are the key.
		/// </summary>
		[ManagementKey]
		public string Caption { get; set; }

		[ManagementKey]
		public string DeviceID { get; set; }

		[ManagementProbe]
		public string BootVolume { get; set; }

		[ManagementProbe]
		public string Capacity { get; set; }

		[ManagementProbe]
		public string DriveLetter { get; set; }

		[ManagementProbe]
		public string DriveType { get; set; }

		[ManagementProbe]
		public string FreeSpace { get; set; }
		
		[ManagementProbe]
		public string Label { get; set; }
		
		[ManagementProbe]
		public string SerialNumber { get; set; }

		[ManagementProbe]
		public string SystemVolume { get; set; }
		#endregion

		/// <summary>
		/// All ten values are strings; numeric sizes must be converted by the caller, as
		/// GetVolumeDetails does for capacity and free space.
		/// </summary>
		public EI_Volume(string sCaption, string sDeviceID, string sBootVolume, string sCapacity, string sDriveLetter, string sDriveType, string sFreeSpace, string sLabel, string sSerialNumber, string sSystemVolume )
        {
			Caption = sCaption;
			DeviceID = sDeviceID;
			BootVolume = sBootVolume;
			Capacity = sCapacity;
			DriveLetter = sDriveLetter;
			DriveType = sDriveType;
			FreeSpace = sFreeSpace;
			Label = sLabel;
			SerialNumber = sSerialNumber;
			SystemVolume = sSystemVolume;

		}


		// Map to static method in .mof file (@"Root/DPS:EI_Services.Name=@""%""")
		[ManagementEnumerator]
        public static System.Collections.IEnumerable GetVolumeDetails()
		{
			// Filled only inside the delegate below, which RunImpersonated runs before returning.
			List<EI_Volume> results = new List<EI_Volume>();
			using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			{
				var userToken = identity.AccessToken;
				
				WindowsIdentity.RunImpersonated(userToken, () => 
				{
					Logger.Component = "EI_Volume";
					int iStatus = Program.Main();
					Logger.AddLine("Return Code from setup: " + iStatus.ToString(), 1, "");
					// Zero means collection goes ahead; any other value skips both collection and
					// the registry entry.
					if (iStatus == 0)
					{
						Logger.AddLine("================", 1, "");
						Logger.AddLine("Beginning Data Collection for EI_Volume.", 1, "");


						// Collect instance data from namespace if for the current EI_Volume module is enabled.
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Volume] == true)
						{
							try
							{
								EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_Volume.ToString()] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_Volume");
							}
							catch (Exception ex)
							{
								Logger.AddLine("Failed to get EI_Volume class:" + ex.Message, 3, "");
							}
							// Fills EI_Plus.VolumeInstances, which the loop below reads; the call
							// happens even if the class lookup threw.
							EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_Volume);
						}
						
						// Add needed instances and inserting them into the EI_Volume (WMI Provider) class for the current local computer 
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Volume] == true)
						{
							Logger.AddLine("--------", 1, "");
							ManagementBaseObject managementBaseObject = EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_Volume.ToString()];
							Logger.AddLine("Writing new EI_Volume instances.", 1, "");
							// Capacity and FreeSpace are the only fields passed through
							// ToString(), since the constructor takes strings; the other eight are
							// copied as they are.
							for (int i = 0; i < EI_Plus.VolumeInstances.Count; i++)
								results.Add(new EI_Volume(EI_Plus.VolumeInstances[i].Caption, EI_Plus.VolumeInstances[i].DeviceID, EI_Plus.VolumeInstances[i].BootVolume, EI_Plus.VolumeInstances[i].Capacity.ToString(), EI_Plus.VolumeInstances[i].DriveLetter, EI_Plus.VolumeInstances[i].DriveType, EI_Plus.VolumeInstances[i].FreeSpace.ToString(), EI_Plus.VolumeInstances[i].Label, EI_Plus.VolumeInstances[i].SerialNumber, EI_Plus.VolumeInstances[i].SystemVolume));
						}
						Logger.AddLine("Creating registry entry", 1, "");
						// Written only on the zero-status path, after any collection.
						Program.CreateRegistryEntry();
						Logger.AddLogOutro();

					} // if (iStatus == 0)
					else  // if (iStatus != 0)
					{
						// Placeholder for a failed setup: Caption is "Error" and DeviceID is
						// empty, which together make its key.
						results.Add(new EI_Volume("Error", "", "", "", "", "", "", "", "", "" ));
					} // else if (iStatus != 0)
				});  // WindowsIdentity.RunImpersonated
			} // using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			// Holds one placeholder, the copied volumes, or nothing when the module is disabled.
			return results;
		} // public static System.Collections.IEnumerable GetVolumeDetails()
       
    } // public class EI_Volume
} 
