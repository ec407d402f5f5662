/*
 * Exposes the EI_SQL WMI class, with one instance per entry in EI_Plus.SQLInstances, keyed by
 * instance name and component. GetSQLDetails runs setup through Program.Main. On a zero status and
 * an enabled EI_SQL module, it loads the class definition, has EI_Plus.PopulateModuleClass fill
 * the shared list, copies it into new objects, then writes a registry entry. Any other status
 * returns one placeholder whose key is "Error".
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

namespace Obvilix.Agent.EndpointInsights.WmiProvider
{
    // This class must match the Name param in the .mof file
    [ManagementEntity (Name="EI_SQL")]
   
    public class EI_SQL
    {

		/// <summary>
		/// Hooks LoadFromAppFolder into AssemblyResolve the first time EI_SQL is used, before any
		/// enumeration runs.
		/// </summary>
		static EI_SQL()
		{
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(AssemblyResolver.LoadFromAppFolder);
		}

		#region Property Decelerations

		/// <summary>
		/// SQLInstance and Component form the key together, so one SQL instance can appear once per
		/// component.
		/// </summary>
		[ManagementKey]
        public string SQLInstance { get; set; }

		[ManagementKey]
		public string Component { get; set; }

		[ManagementProbe]
        public string Architecture { get; set; }
		
		[ManagementProbe]
        public string Collation { get; set; }
		
		[ManagementProbe]
        public string Directory { get; set; }
		
		[ManagementProbe]
        public string Edition { get; set; }
		
		[ManagementProbe]
        public string PatchLevel { get; set; }

		[ManagementProbe]
		public string TCPPort { get; set; }

		[ManagementProbe]
        public string Version { get; set; }
		

		#endregion

		/// <summary>
		/// Copies the nine strings into their properties in parameter order, without checks.
		/// </summary>
		public EI_SQL(string sSQLInstance, string sComponent, string sArchitecture, string sCollation, string sDirectory, string sEdition, string sPatchLevel, string sTCPPort, string sVersion )
        {


            SQLInstance = sSQLInstance;
			Component = sComponent;
			Architecture = sArchitecture;
			Collation = sCollation;
			Directory = sDirectory;
			Edition = sEdition;
			PatchLevel = sPatchLevel;
			TCPPort = sTCPPort;
			Version = sVersion;

		}

		
		// Map to static method in .mof file (@"Root/DPS:EI_Services.Name=@""%""")
		[ManagementEnumerator]
        public static System.Collections.IEnumerable GetSQLDetails()
		{
			List<EI_SQL> results = new List<EI_SQL>();
			// The identity is disposed when the block ends, after the synchronous delegate has
			// filled results.
			using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			{
				var userToken = identity.AccessToken;
				
				WindowsIdentity.RunImpersonated(userToken, () => 
				{
					Logger.Component = "EI_SQL";
					int iStatus = Program.Main();
					Logger.AddLine("Return Code from setup: " + iStatus.ToString(), 1, "");
					// Only status zero collects data; any other value, negative or positive, goes
					// to the placeholder branch.
					if (iStatus == 0)
					{
						Logger.AddLine("================", 1, "");
						Logger.AddLine("Beginning Data Collection for EI_SQL.", 1, "");


						// Collect instance data from namespace if for the current EI_SQL module is enabled.
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_SQL] == true)
						{
							try
							{
								// The class is stored under the enum's ToString() name, the same
								// key the second block reads back.
								EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_SQL.ToString()] = WmiOps.GetWmiClass(ComputerUtils.NamespacePath, "EI_SQL");
							}
							catch (Exception ex)
							{
								Logger.AddLine("Failed to get EI_SQL class:" + ex.Message, 3, "");
							}
							// Runs even when the class lookup above failed, since that failure is
							// caught and only logged.
							EI_Plus.PopulateModuleClass(EndpointInsightsModuleType.EI_SQL);
						}
						
						// Add needed instances and inserting them into the EI_SQL (WMI Provider) class for the current local computer 
						if (ComputerUtils.modulesConfigCheck[EndpointInsightsModuleType.EI_SQL] == true)
						{
							Logger.AddLine("--------", 1, "");
							ManagementBaseObject managementBaseObject = EI_Plus.endpointInsightsScopeClasses[EndpointInsightsModuleType.EI_SQL.ToString()];
							Logger.AddLine("Writing new EI_SQL instances.", 1, "");
							// All nine fields are copied as strings; an empty SQLInstances list
							// leaves results empty.
							for (int i = 0; i < EI_Plus.SQLInstances.Count; i++)
								results.Add(new EI_SQL(EI_Plus.SQLInstances[i].SQLInstance, EI_Plus.SQLInstances[i].Component, EI_Plus.SQLInstances[i].Architecture, EI_Plus.SQLInstances[i].Collation, EI_Plus.SQLInstances[i].Directory, EI_Plus.SQLInstances[i].Edition, EI_Plus.SQLInstances[i].PatchLevel, EI_Plus.SQLInstances[i].TCPPort, EI_Plus.SQLInstances[i].Version));
						}
						Logger.AddLine("Creating registry entry", 1, "");
						// Runs on every zero status, even with the module disabled.
						Program.CreateRegistryEntry();
						Logger.AddLogOutro();

					} // if (iStatus == 0)
					else  // if (iStatus != 0)
					{
						// Component is empty here, so the placeholder's key is "Error" plus an
						// empty component.
						results.Add(new EI_SQL("Error", "", "", "", "", "", "", "", "" ));
					} // else if (iStatus != 0)
				});  // WindowsIdentity.RunImpersonated
			} // using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
			return results;
		} // public static System.Collections.IEnumerable GetSQLDetails()
       
    } // public class EI_SQL
} 
