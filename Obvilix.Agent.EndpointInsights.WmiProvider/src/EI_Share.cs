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


namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    // This class must match the Name param in the .mof file
    [ManagementEntity (Name="EI_Share")]
   
    public class EI_Share
    {

		static EI_Share()
		{
			// Registering in the static constructor hooks the resolver before any member of this
			// class first runs, so dependent assemblies can be loaded from the application folder.
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
		}

		#region Property Decelerations
		/// <summary>
		/// Name is the only key, so rows sharing a name are treated as the same instance by the
		/// consumer.
		/// </summary>
		[ManagementKey]
		public string Name { get; set; }
		
		[ManagementProbe]
		public string Caption { get; set; }

		[ManagementProbe]
		public string Path { get; set; }

		[ManagementProbe]
		public string Type { get; set; }

		

		#endregion

		public EI_Share(string sName, string sCaption,string sPath,  string sType)
        {
			Name = sName;
			Caption = sCaption;
			Path = sPath;
			Type = sType;
			
		}

		
		// Map to static method in .mof file (@"Root/DPS:EI_Services.Name=@""%""")
		[ManagementEnumerator]
        public static System.Collections.IEnumerable GetShareDetails()
		{
			// Filled inside the impersonated callback and returned afterwards; an empty list means
			// setup succeeded but the module is disabled or found no shares.
			List<EI_Share> results = new List<EI_Share>();

			using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			{
				//get the identity token
				var userToken = identity.AccessToken;
				
				// All setup, collection and registry work runs under the caller's token, so file
				// and registry access follow that caller's rights.
				WindowsIdentity.RunImpersonated(userToken, () => 
				{
					Logger.Component = "EI_Share";
					int iStatus = Program.Main();
					Logger.AddLine("Return Code from setup: " + iStatus.ToString(), 1, "");
					if (iStatus == 0)
					{
						Logger.AddLine("================", 1, "");
						Logger.AddLine("Beginning Data Collection for EI_Share.", 1, "");

						// Collect instance data from namespace if for the current EI_Share module is enabled.
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Share] == true)
						{
							try
							{
								// A failed class lookup is only logged; population still runs
								// below with whatever entry the dictionary already holds.
								EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_Share.ToString()] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_Share");
							}
							catch (Exception ex)
							{
								Logger.AddLine("Failed to get EI_Share class:" + ex.Message, 3, "");
							}
							EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_Share);
						}

						// Add needed instances and inserting them into the EI_Share (WMI Provider) class for the current local computer 
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_Share] == true)
						{
							Logger.AddLine("--------", 1, "");
							ManagementBaseObject managementBaseObject = EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_Share.ToString()];
							Logger.AddLine("Writing new EI_Share instances.", 1, "");
							// Rows are copied from the shared EI_Plus list filled by
							// PopulateModuleClass just above, so this step must come after it.
							for (int i = 0; i < EI_Plus.ShareInstances.Count; i++)
								results.Add(new EI_Share(EI_Plus.ShareInstances[i].Name, EI_Plus.ShareInstances[i].Caption, EI_Plus.ShareInstances[i].Path, EI_Plus.ShareInstances[i].Type));


						}

					

						Logger.AddLine("Creating registry entry", 1, "");
						// Runs only when setup returned 0, whether or not the module is enabled.
						Program.CreateRegistryEntry();
						Logger.AddLogOutro();

					} // if (iStatus == 0)
					else  // if (iStatus != 0)
					{ 
						// A single placeholder row keyed "Error" tells the consumer that setup
						// returned nonzero and nothing was collected.
						results.Add(new EI_Share("Error", "", "", ""));
					} // else if (iStatus != 0)
				});  // WindowsIdentity.RunImpersonated
			} // using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			
			return results;
		} // public static System.Collections.IEnumerable GetShareDetails()
      
    } // public class EI_Share
} 
