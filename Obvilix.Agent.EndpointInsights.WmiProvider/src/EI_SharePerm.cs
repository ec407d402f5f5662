using System;
using System.Collections.Generic;
using System.Management.Instrumentation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Collections;
using System.Management;
using System.Data; //added for datatable use
using System.Security.Cryptography;
using Microsoft.Win32;

using Obvilix.Agent.EndpointInsights.WmiUtilities;


namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    // This class must match the Name param in the .mof file
    [ManagementEntity (Name="EI_SharePerm")]
   
    public class EI_SharePerm
    {

		static EI_SharePerm()
		{
			// Registering in the static constructor hooks the resolver before any member of this
			// class first runs, so dependent assemblies resolve from the application folder.
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
		}

		#region Property Decelerations

		/// <summary>
		/// TrusteeName, TrusteeDomain and ShareName together form the key, so one trustee may
		/// appear once per share.
		/// </summary>
		[ManagementKey]
		public string TrusteeName { get; set; }

		[ManagementKey]
		public string TrusteeDomain { get; set; }

		[ManagementKey]
		public string ShareName { get; set; }

		[ManagementProbe]
		public string Access { get; set; }

		[ManagementProbe]
		public string Allowed { get; set; }
		

		#endregion

		public EI_SharePerm(string sTrusteeName, string sTrusteeDomain, string sShareName, string sAccess, string sAllowed)
        {
			TrusteeName = sTrusteeName;
			TrusteeDomain = sTrusteeDomain;
			ShareName = sShareName;
			Access = sAccess;
			Allowed = sAllowed;
		}

		
		// Map to static method in .mof file (@"Root/DPS:EI_Services.Name=@""%""")
		[ManagementEnumerator]
        public static System.Collections.IEnumerable GetSharePermDetails()
		{
			// Filled inside the impersonated callback; an empty list means setup succeeded but the
			// module is disabled or found no permission entries.
			List<EI_SharePerm> results = new List<EI_SharePerm>();

			using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			{
				//get the identity token
				var userToken = identity.AccessToken;
				
				// Setup, collection and the registry write all run under the caller's token, so
				// access checks use that caller's rights.
				WindowsIdentity.RunImpersonated(userToken, () => 
				{
					Logger.Component = "EI_SharePerm";
					int iStatus = Program.Main();
					Logger.AddLine("Return Code from setup: " + iStatus.ToString(), 1, "");
					if (iStatus == 0)
					{
						Logger.AddLine("================", 1, "");
						Logger.AddLine("Beginning Data Collection for EI_SharePerm.", 1, "");

						// Collect instance data from namespace if for the current EI_SharePerm module is enabled.
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_SharePerm] == true)
						{
							try
							{
								// A failed class lookup is only logged; population still proceeds
								// below, relying on whatever the dictionary already holds for this
								// key.
								EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_SharePerm.ToString()] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_SharePerm");
							}
							catch (Exception ex)
							{
								Logger.AddLine("Failed to get EI_SharePerm class:" + ex.Message, 3, "");
							}
							EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_SharePerm);
						}

						// Add needed instances and inserting them into the EI_SharePerm (WMI Provider) class for the current local computer 
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_SharePerm] == true)
						{
							Logger.AddLine("--------", 1, "");
							ManagementBaseObject managementBaseObject = EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_SharePerm.ToString()];
							Logger.AddLine("Writing new EI_SharePerm instances.", 1, "");
							// Copies the shared EI_Plus list that PopulateModuleClass just filled,
							// so this must stay after that call.
							for (int i = 0; i < EI_Plus.SharePermInstances.Count; i++)
								results.Add(new EI_SharePerm(EI_Plus.SharePermInstances[i].TrusteeName, EI_Plus.SharePermInstances[i].TrusteeDomain, EI_Plus.SharePermInstances[i].ShareName, EI_Plus.SharePermInstances[i].Access, EI_Plus.SharePermInstances[i].Allowed));


						}

					

						Logger.AddLine("Creating registry entry", 1, "");
						// Runs only on setup status 0, even when the module is disabled.
						Program.CreateRegistryEntry();
						Logger.AddLogOutro();

					} // if (iStatus == 0)
					else  // if (iStatus != 0)
					{ 
						// One placeholder row with TrusteeName "Error" and empty remaining keys
						// signals a nonzero setup status.
						results.Add(new EI_SharePerm("Error", "", "", "", "" ));
					} // else if (iStatus != 0)
				});  // WindowsIdentity.RunImpersonated
			} // using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			
			return results;
		} // public static System.Collections.IEnumerable GetSharePermDetails()
      
    } // public class EI_SharePerm
} 
