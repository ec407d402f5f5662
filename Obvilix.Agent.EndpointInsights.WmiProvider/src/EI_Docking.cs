/*
 * Exposes the EI_Docking WMI class, with one instance per docking entry gathered by the shared
 * EI_Plus collector. When WMI enumerates the class, GetDockingDetails runs setup through
 * Program.Main and continues only on a zero status. It then loads the class definition into
 * EI_Plus.endpointInsightsScopeClasses, lets EI_Plus.PopulateModuleClass fill
 * EI_Plus.DockingInstances, copies those entries into new objects and writes a registry entry. A
 * nonzero status yields a single placeholder instance instead.
 */
using System;
using System.Collections.Generic;
using System.Management.Instrumentation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Collections;
using System.Management;
using System.Data; //added for datatable use
using System.Security.Cryptography;
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using Microsoft.Win32;

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    // This class must match the Name param in the .mof file
    [ManagementEntity (Name="EI_Docking")]
   
    public class EI_Docking
    {

		/// <summary>
		/// Adds the assembly resolver once for this class; each provider class adds its own, so the
		/// same handler can be attached several times in one AppDomain.
		/// </summary>
		static EI_Docking()
		{
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
		}

		#region Property Decelerations

		/// <summary>
		/// Index is the only key, so entries must differ in Index to be told apart.
		/// </summary>
		[ManagementKey]
		public string Index { get; set; }

		[ManagementProbe]
		public string Description  { get; set; }

		[ManagementProbe]
		public string DetectionMethod  { get; set; }

		[ManagementProbe]
		public string EIDR { get; set; }

		[ManagementProbe]
		public string Manufacturer  { get; set; }

		[ManagementProbe]
		public string Model  { get; set; }

		[ManagementProbe]
		public string SerialNumber { get; set; }

		[ManagementProbe]
		public string Version { get; set; }

		[ManagementProbe]
		public string PackageType { get; set; }

		[ManagementProbe]
		public string Tag { get; set; }

		[ManagementProbe]
		public string Name { get; set; }

		#endregion

		/// <summary>
		/// Copies the eleven arguments into their properties in order; no value is checked.
		/// </summary>
		public EI_Docking(  string sIndex,
							string sDescription,
							string sDetectionMethod,
							string sEIDR,
							string sManufacturer,
							string sModel,
							string sSerialNumber,
							string sVersion,
							string sPackageType,
							string sTag,
							string sName
		)
        {
			Index = sIndex;

			Description = sDescription;

			DetectionMethod = sDetectionMethod;

			EIDR = sEIDR;

			Manufacturer = sManufacturer;

			Model = sModel;

			SerialNumber = sSerialNumber;

			Version = sVersion;
			
			PackageType = sPackageType;

			Tag = sTag;

			Name = sName;
		}

		
		// Map to static method in .mof file (@"Root/DPS:EI_Services.Name=@""%""")
		[ManagementEnumerator]
        public static System.Collections.IEnumerable GetDockingDetails()
		{
			// Captured by the delegate below and returned after it finishes, since RunImpersonated
			// runs it synchronously.
			List<EI_Docking> results = new List<EI_Docking>();

			using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			{
				//get the identity token
				var userToken = identity.AccessToken;
				
				WindowsIdentity.RunImpersonated(userToken, () => 
				{
					Logger.Component = "EI_Docking";
					int iStatus = Program.Main();
					Logger.AddLine("Return Code from setup: " + iStatus.ToString(), 1, "");
					// Zero is the only status that leads to collection; for example, a status of 1
					// goes straight to the placeholder instance.
					if (iStatus == 0)
					{
						Logger.AddLine("================", 1, "");
						Logger.AddLine("Beginning Data Collection for EI_Docking.", 1, "");

						// Collect instance data from namespace if for the current EI_Docking module is enabled.
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Docking] == true)
						{
							try
							{
								// A failed lookup is only logged; PopulateModuleClass still runs,
								// with whatever this dictionary entry held before, if anything.
								EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_Docking.ToString()] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_Docking");
							}
							catch (Exception ex)
							{
								Logger.AddLine("Failed to get EI_Docking class:" + ex.Message, 3, "");
							}
							EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_Docking);
						}

						// Add needed instances and inserting them into the EI_Docking (WMI Provider) class for the current local computer 
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Docking] == true)
						{
							Logger.AddLine("--------", 1, "");
							ManagementBaseObject managementBaseObject = EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_Docking.ToString()];
							Logger.AddLine("Writing new EI_Docking instances.", 1, "");
							// Each entry in DockingInstances becomes one new object with the same
							// eleven values; an empty list gives an empty result.
							for (int i = 0; i < EI_Plus.DockingInstances.Count; i++)
								results.Add(new EI_Docking(EI_Plus.DockingInstances[i].Index, EI_Plus.DockingInstances[i].Description, EI_Plus.DockingInstances[i].DetectionMethod, EI_Plus.DockingInstances[i].EIDR, EI_Plus.DockingInstances[i].Manufacturer, EI_Plus.DockingInstances[i].Model, EI_Plus.DockingInstances[i].SerialNumber, EI_Plus.DockingInstances[i].Version, EI_Plus.DockingInstances[i].PackageType, EI_Plus.DockingInstances[i].Tag, EI_Plus.DockingInstances[i].Name));


						}

					

						Logger.AddLine("Creating registry entry", 1, "");
						// Reached on every zero status, whether or not the module is enabled.
						Program.CreateRegistryEntry();
						Logger.AddLogOutro();

					} // if (iStatus == 0)
					else  // if (iStatus != 0)
					{ 
						// Placeholder marking a failed setup: Index is "Error" and every other
						// property is empty.
						results.Add(new EI_Docking("Error", "", "", "", "", "", "", "","","","" ));
					} // else if (iStatus != 0)
				});  // WindowsIdentity.RunImpersonated
			} // using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			
			return results;
		} // public static System.Collections.IEnumerable GetDockingDetails()
      
    } // public class EI_Docking
} 
