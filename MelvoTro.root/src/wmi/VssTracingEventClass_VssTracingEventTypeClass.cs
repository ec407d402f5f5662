/*
 * Loads VssTracingEventClass_VssTracingEventTypeClass instances from Root\WMI and wraps each one,
 * mapping eight named properties to typed accessors, five strings and three nullable uints, each
 * read and written through the wrapped ManagementObject's string indexer.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;

	public class VssTracingEventClass_VssTracingEventTypeClass
	{
		public ManagementObject ManagementObject { get; set; }

		public string FunctionName
		{
			// Null comes back when the value is null or not a string; the same as-cast pattern
			// applies to every accessor below.
			get { return ManagementObject["FunctionName"] as string; }
			set { ManagementObject["FunctionName"]	= value; }
		}

		public uint? Indent
		{
			get { return ManagementObject["Indent"] as uint?; }
			// The uint? accessors give null for a null value or any non-uint type, so a value
			// boxed as another integer type also reads as null.
			set { ManagementObject["Indent"]	= value; }
		}

		public uint? LineNumber
		{
			get { return ManagementObject["LineNumber"] as uint?; }
			set { ManagementObject["LineNumber"]	= value; }
		}

		public string MessageDescription
		{
			get { return ManagementObject["MessageDescription"] as string; }
			set { ManagementObject["MessageDescription"]	= value; }
		}

		public uint? ModuleIndex
		{
			get { return ManagementObject["ModuleIndex"] as uint?; }
			set { ManagementObject["ModuleIndex"]	= value; }
		}

		public string SourceFileAlias
		{
			get { return ManagementObject["SourceFileAlias"] as string; }
			set { ManagementObject["SourceFileAlias"]	= value; }
		}

		public string SourceFileName
		{
			get { return ManagementObject["SourceFileName"] as string; }
			set { ManagementObject["SourceFileName"]	= value; }
		}

		public string Text
		{
			get { return ManagementObject["Text"] as string; }
			// Setters change the in-memory object only; no Put call is made in this class.
			set { ManagementObject["Text"]	= value; }
		}

		public VssTracingEventClass_VssTracingEventTypeClass(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		public static IList<VssTracingEventClass_VssTracingEventTypeClass> GetInstances
			(string computerName = ".", string filter = "",int connectTimeout = 20)
		{
			var result = new List<VssTracingEventClass_VssTracingEventTypeClass>();
			var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryString = "select * from VssTracingEventClass_VssTracingEventTypeClass";
			if(!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter; 
			}

			var query = new ObjectQuery(queryString);
			var searcher = new ManagementObjectSearcher(scope, query);
			// Timeout in minutes: the default 20 gives 20 minutes.
			searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach(ManagementObject currentObj in searcher.Get())
			{
				result.Add(new VssTracingEventClass_VssTracingEventTypeClass(currentObj));
			}
			return result;
		}

	}

}
