/*
 * Wraps a WMI CIM_InstIndication object from Root\Microsoft\Windows\Storage, forwarding typed gets
 * and sets to the held ManagementObject by property name. GetInstances connects to the namespace
 * on the given machine and queries CIM_InstIndication with an optional where clause. It copies
 * each returned object into a wrapper inside using blocks that dispose the searcher and the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.ServiceProcess;
namespace MelvoTro.root.microsoft.windows.storage {
	public class CIM_InstIndication {
		
		// Properties
		// ----------
		public System.Management.ManagementObject ManagementObject { get; set; }
		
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
			get { return ManagementObject["IndicationTime"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as string) : (DateTime?)null; }
			// Round-trips through DMTF text: reading parses the stored string, writing formats a
			// DateTime back to DMTF, and null maps to null both ways.
			set { ManagementObject["IndicationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
		}
		public string OtherSeverity {
			get { return ManagementObject["OtherSeverity"] as string; }
			set { ManagementObject["OtherSeverity"] = value; }
		}
		public uint? PerceivedSeverity {
			// The explicit cast widens ushort? to uint?; a value boxed as any other type reads as
			// null.
			get { return (uint?)(ManagementObject["PerceivedSeverity"] as ushort?); }
			set { ManagementObject["PerceivedSeverity"] = value; }
		}
		public string SequenceContext {
			get { return ManagementObject["SequenceContext"] as string; }
			set { ManagementObject["SequenceContext"] = value; }
		}
		public long? SequenceNumber {
			// The long? cast keeps null for a missing value instead of throwing on unboxing.
			get { return ManagementObject["SequenceNumber"] as long?; }
			set { ManagementObject["SequenceNumber"] = value; }
		}
		/// <summary>
		/// Returned as stored, without a cast or wrapping.
		/// </summary>
		public object SourceInstance {
			get { return ManagementObject["SourceInstance"]; }
			set { ManagementObject["SourceInstance"] = value; }
		}
		public string SourceInstanceHost {
			get { return ManagementObject["SourceInstanceHost"] as string; }
			set { ManagementObject["SourceInstanceHost"] = value; }
		}
		public string SourceInstanceModelPath {
			get { return ManagementObject["SourceInstanceModelPath"] as string; }
			set { ManagementObject["SourceInstanceModelPath"] = value; }
		}
		
		// Constructors
		// ------------
		public CIM_InstIndication(System.Management.ManagementObject obj) {
			// Shares the caller's object, so later changes made on either side show through both.
			ManagementObject = obj;
		}
		
		// Methods
		// -------
		public static IList<CIM_InstIndication> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<CIM_InstIndication>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			// For computerName "." this connects to \\.\Root\Microsoft\Windows\Storage on the
			// local machine.
			scope.Connect();
			
			var str = "select * from CIM_InstIndication";
			// string.IsNullOrEmpty lets both null and "" skip the where clause.
			if(!string.IsNullOrEmpty(filter)) str += " where " + filter;
			var queryObj = new System.Management.ObjectQuery(str);
			
			using(var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				// The collection is disposed once the loop ends; the wrappers keep their own
				// ManagementObject references.
				using(var collection = searcher.Get())
					foreach(System.Management.ManagementObject obj in collection)
						result.Add(new CIM_InstIndication(obj));
			}
			return result;
		}
	}
}
