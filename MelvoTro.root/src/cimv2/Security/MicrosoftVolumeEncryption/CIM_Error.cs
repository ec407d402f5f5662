/*
 * Wraps instances of the WMI class CIM_Error from the
 * Root\cimv2\Security\MicrosoftVolumeEncryption namespace, mapping each property to the wrapped
 * ManagementObject's value of the same name. GetInstances opens the namespace on a chosen machine,
 * queries the class with an optional where clause and returns one wrapper per result. The wrappers
 * hold no state of their own, so reads always reflect the ManagementObject they were given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
	public class CIM_Error
	{
		/// <summary>
		/// Must be non-null before any property is used, since each accessor indexes it directly
		/// and the constructor does not check it.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		
		public UInt32? CIMStatusCode
		{
			get
			{
				// A missing value, or a boxed value that is not a UInt32, comes back as null
				// rather than throwing.
				return ManagementObject["CIMStatusCode"] as UInt32?;
			}
			set
			{
				ManagementObject["CIMStatusCode"] = value; 
			}
		}
		
		public String CIMStatusCodeDescription
		{
			get
			{
				return ManagementObject["CIMStatusCodeDescription"] as String;
			}
			set
			{
				ManagementObject["CIMStatusCodeDescription"] = value; 
			}
		}
		
		public String ErrorSource
		{
			get
			{
				return ManagementObject["ErrorSource"] as String;
			}
			set
			{
				ManagementObject["ErrorSource"] = value; 
			}
		}
		
		public UInt16? ErrorSourceFormat
		{
			get
			{
				return ManagementObject["ErrorSourceFormat"] as UInt16?;
			}
			set
			{
				ManagementObject["ErrorSourceFormat"] = value; 
			}
		}
		
		public UInt16? ErrorType
		{
			get
			{
				return ManagementObject["ErrorType"] as UInt16?;
			}
			set
			{
				ManagementObject["ErrorType"] = value; 
			}
		}
		
		public String Message
		{
			get
			{
				return ManagementObject["Message"] as String;
			}
			set
			{
				ManagementObject["Message"] = value; 
			}
		}
		
		public String[] MessageArguments
		{
			get
			{
				// Null when the property is unset or holds anything other than a string array.
				return ManagementObject["MessageArguments"] as String[];
			}
			set
			{
				ManagementObject["MessageArguments"] = value; 
			}
		}
		
		public String MessageID
		{
			get
			{
				return ManagementObject["MessageID"] as String;
			}
			set
			{
				ManagementObject["MessageID"] = value; 
			}
		}
		
		public String OtherErrorSourceFormat
		{
			get
			{
				return ManagementObject["OtherErrorSourceFormat"] as String;
			}
			set
			{
				ManagementObject["OtherErrorSourceFormat"] = value; 
			}
		}
		
		public String OtherErrorType
		{
			get
			{
				return ManagementObject["OtherErrorType"] as String;
			}
			set
			{
				ManagementObject["OtherErrorType"] = value; 
			}
		}
		
		public String OWningEntity
		{
			get
			{
				return ManagementObject["OWningEntity"] as String;
			}
			set
			{
				ManagementObject["OWningEntity"] = value; 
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
		
		public UInt16? ProbableCause
		{
			get
			{
				return ManagementObject["ProbableCause"] as UInt16?;
			}
			set
			{
				ManagementObject["ProbableCause"] = value; 
			}
		}
		
		public String ProbableCauseDescription
		{
			get
			{
				return ManagementObject["ProbableCauseDescription"] as String;
			}
			set
			{
				ManagementObject["ProbableCauseDescription"] = value; 
			}
		}
		
		public String[] RecommendedActions
		{
			get
			{
				return ManagementObject["RecommendedActions"] as String[];
			}
			set
			{
				ManagementObject["RecommendedActions"] = value; 
			}
		}
		
		public CIM_Error(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<CIM_Error> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var classesList = new List<CIM_Error>();

			// The default computerName "." targets the local machine; any other name becomes the
			// host part of the path.
			ManagementScope scope = new ManagementScope(string.Format("\\\\{0}\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption", computerName));
			// Connecting up front means an unreachable host fails here, and no exception is caught
			// in this method.
			scope.Connect();

			//Select Query
			string selectQuery = "select * from CIM_Error";
			if (!string.IsNullOrEmpty(filter))
			{
				// Only a non-empty filter adds a where clause, and its text is used exactly as
				// passed, for example ErrorType = 1.
				selectQuery += string.Format(" where {0}", filter);
			}

			ObjectQuery query = new ObjectQuery(selectQuery);

			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// Given in minutes: connectTimeout 20 becomes a 20-minute search timeout.
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (ManagementObject wmiObj in searcher.Get())
			{
				classesList.Add(new CIM_Error(wmiObj));
			}

			return classesList;
		}
		

	}
}
