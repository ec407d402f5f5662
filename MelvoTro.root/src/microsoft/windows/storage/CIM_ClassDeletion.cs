/*
 * Typed wrapper over a WMI CIM_ClassDeletion object in the Root\Microsoft\Windows\Storage
 * namespace, where each property indexes the held ManagementObject by name. GetInstances builds
 * the scope for the chosen machine, connects, runs a select with an optional where clause, and
 * returns one wrapper per object found, or an empty list if none match.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.ServiceProcess;
namespace MelvoTro.root.microsoft.windows.storage {
	public class CIM_ClassDeletion {
		
		// Properties
		// ----------
		public System.Management.ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// Passed through untyped, because the getter does no conversion.
		/// </summary>
		public object ClassDefinition {
			get { return ManagementObject["ClassDefinition"]; }
			set { ManagementObject["ClassDefinition"] = value; }
		}
		public string[] CorrelatedIndications {
			get { return ManagementObject["CorrelatedIndications"] as string[]; }
			set { ManagementObject["CorrelatedIndications"] = value; }
		}
		public string IndicationFilterName {
			get { return ManagementObject["IndicationFilterName"] as string; }
			set { ManagementObject["IndicationFilterName"] = value; }
		}
		public string IndicationIdentifier {
			get { return ManagementObject["IndicationIdentifier"] as string; }
			set { ManagementObject["IndicationIdentifier"] = value; }
		}
		public DateTime? IndicationTime {
			// Parses the stored DMTF text into a DateTime only when the property is non-null.
			get { return ManagementObject["IndicationTime"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as string) : (DateTime?)null; }
			set { ManagementObject["IndicationTime"] = value; }
		}
		public string OtherSeverity {
			get { return ManagementObject["OtherSeverity"] as string; }
			set { ManagementObject["OtherSeverity"] = value; }
		}
		public uint? PerceivedSeverity {
			// Reads the value as ushort? and widens it to uint?, so a value boxed as any other
			// type comes back null.
			get { return (uint?)(ManagementObject["PerceivedSeverity"] as ushort?); }
			set { ManagementObject["PerceivedSeverity"] = value; }
		}
		public string SequenceContext {
			get { return ManagementObject["SequenceContext"] as string; }
			set { ManagementObject["SequenceContext"] = value; }
		}
		public long? SequenceNumber {
			// Yields null unless the stored value is a boxed long.
			get { return ManagementObject["SequenceNumber"] as long?; }
			set { ManagementObject["SequenceNumber"] = value; }
		}
		
		// Constructors
		// ------------
		public CIM_ClassDeletion(System.Management.ManagementObject obj) {
			// No copy is made, so the wrapper and the caller share this ManagementObject.
			ManagementObject = obj;
		}
		
		// Methods
		// -------
		public static IList<CIM_ClassDeletion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<CIM_ClassDeletion>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			scope.Connect();
			
			var str = "select * from CIM_ClassDeletion";
			// Null and empty filters both leave the query as "select * from CIM_ClassDeletion".
			if(!string.IsNullOrEmpty(filter)) str += " where " + filter;
			var queryObj = new System.Management.ObjectQuery(str);
			
			var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj);
			// connectTimeout counts minutes, not seconds, because it fills the minutes slot of the
			// TimeSpan.
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
			foreach(System.Management.ManagementObject obj in searcher.Get())
				result.Add(new CIM_ClassDeletion(obj));
			return result;
		}
	}
}
