/*
 * Exposes instances of the WMI class CIM_ClassModification in the
 * Root\cimv2\Security\MicrosoftVolumeEncryption namespace as typed properties. GetInstances
 * connects to that namespace, runs a WQL select and wraps each returned ManagementObject. Every
 * property then reads or writes the wrapped object's indexer under the same name. Setters change
 * only that in-memory object, because nothing here calls Put.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
	public class CIM_ClassModification
	{
		public ManagementObject ManagementObject { get; set; }
		
		public Object ClassDefinition
		{
			get
			{
				// Returned uncast, so callers must cast the embedded class definition themselves.
				return ManagementObject["ClassDefinition"];
			}
			set
			{
				ManagementObject["ClassDefinition"] = value; 
			}
		}
		
		public String[] CorrelatedIndications
		{
			get
			{
				return ManagementObject["CorrelatedIndications"] as String[];
			}
			set
			{
				ManagementObject["CorrelatedIndications"] = value; 
			}
		}
		
		public String IndicationFilterName
		{
			get
			{
				return ManagementObject["IndicationFilterName"] as String;
			}
			set
			{
				ManagementObject["IndicationFilterName"] = value; 
			}
		}
		
		public String IndicationIdentifier
		{
			get
			{
				return ManagementObject["IndicationIdentifier"] as String;
			}
			set
			{
				ManagementObject["IndicationIdentifier"] = value; 
			}
		}
		
		public DateTime? IndicationTime
		{
			get
			{
				// An unset time reads as null; otherwise the DMTF datetime string is converted to
				// a DateTime.
				if (ManagementObject["IndicationTime"] != null)
				{
					return(ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as String));
				}
				return null;
			}
			set
			{
				ManagementObject["IndicationTime"] = value; 
			}
		}
		
		public String OtherSeverity
		{
			get
			{
				return ManagementObject["OtherSeverity"] as String;
			}
			set
			{
				ManagementObject["OtherSeverity"] = value; 
			}
		}
		
		public UInt16? PerceivedSeverity
		{
			get
			{
				return ManagementObject["PerceivedSeverity"] as UInt16?;
			}
			set
			{
				ManagementObject["PerceivedSeverity"] = value; 
			}
		}
		
		public Object PreviousClassDefinition
		{
			get
			{
				return ManagementObject["PreviousClassDefinition"];
			}
			set
			{
				ManagementObject["PreviousClassDefinition"] = value; 
			}
		}
		
		public String SequenceContext
		{
			get
			{
				return ManagementObject["SequenceContext"] as String;
			}
			set
			{
				ManagementObject["SequenceContext"] = value; 
			}
		}
		
		public Int64? SequenceNumber
		{
			get
			{
				// The as cast yields null both when the property is unset and when its boxed value
				// is not an Int64.
				return ManagementObject["SequenceNumber"] as Int64?;
			}
			set
			{
				ManagementObject["SequenceNumber"] = value; 
			}
		}
		
		public CIM_ClassModification(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<CIM_ClassModification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var classesList = new List<CIM_ClassModification>();

			ManagementScope scope = new ManagementScope(string.Format("\\\\{0}\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption", computerName));
			scope.Connect();

			//Select Query
			string selectQuery = "select * from CIM_ClassModification";
			if (!string.IsNullOrEmpty(filter))
			{
				// The filter is appended verbatim, so "SequenceNumber > 5" gives "select * from
				// CIM_ClassModification where SequenceNumber > 5"; an empty or null filter selects
				// every instance.
				selectQuery += string.Format(" where {0}", filter);
			}

			ObjectQuery query = new ObjectQuery(selectQuery);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) is hours, minutes, seconds, so the default 20 means
			// twenty minutes; it bounds the search, not the Connect call above.
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (ManagementObject wmiObj in searcher.Get())
			{
				classesList.Add(new CIM_ClassModification(wmiObj));
			}

			return classesList;
		}
		

	}
}
