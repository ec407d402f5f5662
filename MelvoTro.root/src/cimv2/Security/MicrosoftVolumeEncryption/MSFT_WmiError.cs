/*
 * Wraps MSFT_WmiError instances of the Root\cimv2\Security\MicrosoftVolumeEncryption WMI
 * namespace. It exposes the CIM_Error-style fields plus the error_ fields under their WMI names.
 * GetInstances connects to the namespace, runs a WQL select with an optional where clause and
 * wraps every returned ManagementObject. The searcher and the result collection are disposed by
 * using blocks once the loop has created all wrappers. Each property forwards to the wrapped
 * object's indexer by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
	public class MSFT_WmiError
	{
		/// <summary>
		/// Holds all state for the wrapper; setters change this object in memory only, as no Put is
		/// made.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }
		
		public UInt32? CIMStatusCode
		{
			get
			{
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
		
		public UInt16? error_Category
		{
			get
			{
				return ManagementObject["error_Category"] as UInt16?;
			}
			set
			{
				ManagementObject["error_Category"] = value; 
			}
		}
		
		public UInt32? error_Code
		{
			get
			{
				// Null if error_Code is unset or not boxed as a UInt32.
				return ManagementObject["error_Code"] as UInt32?;
			}
			set
			{
				ManagementObject["error_Code"] = value; 
			}
		}
		
		public String error_Type
		{
			get
			{
				return ManagementObject["error_Type"] as String;
			}
			set
			{
				ManagementObject["error_Type"] = value; 
			}
		}
		
		public String error_WindowsErrorMessage
		{
			get
			{
				return ManagementObject["error_WindowsErrorMessage"] as String;
			}
			set
			{
				ManagementObject["error_WindowsErrorMessage"] = value; 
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
		
		/// <summary>
		/// Null when the property is absent or is not a string array.
		/// </summary>
		public String[] MessageArguments
		{
			get
			{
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
		
		public MSFT_WmiError(ManagementObject obj)
		{
			ManagementObject = obj;
		}

		public static IList<MSFT_WmiError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var classesList = new List<MSFT_WmiError>();

			// The computerName is placed after the leading backslashes, so the default "."
			// addresses the local machine.
			ManagementScope scope = new ManagementScope(string.Format("\\\\{0}\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption", computerName));
			// Must succeed before the searcher is built; failures propagate to the caller
			// uncaught.
			scope.Connect();

			//Select Query
			string selectQuery = "select * from MSFT_WmiError";
			if (!string.IsNullOrEmpty(filter))
			{
				// Appended as given: filter error_Code = 5 produces select * from MSFT_WmiError
				// where error_Code = 5.
				selectQuery += string.Format(" where {0}", filter);
			}

			ObjectQuery query = new ObjectQuery(selectQuery);

			// Disposed when the block exits, after all results have been wrapped.
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			{
				// Minutes, not seconds: the default 20 gives a twenty-minute search timeout.
				searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

				// The collection is disposed after the loop; the wrappers keep references to the
				// individual objects taken from it.
				using (ManagementObjectCollection results = searcher.Get())
				{
					foreach (ManagementObject wmiObj in results)
					{
						classesList.Add(new MSFT_WmiError(wmiObj));
					}
				}
			}

			return classesList;
		}
		

	}
}
