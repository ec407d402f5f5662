/*
 * Wraps a WMI MSFT_ResiliencySetting instance from the Root\Microsoft\Windows\Storage namespace as
 * a typed object. GetInstances connects to that namespace on a chosen machine, runs a WQL select
 * with an optional where clause, and wraps each ManagementObject it gets back. Every property then
 * reads or writes the wrapped object by WMI property name. SetDefaults builds the method's
 * in-parameters from its arguments and invokes the method on that same object. It returns the
 * output parameters wrapped in the nested return-value class.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	public class MSFT_ResiliencySetting
	{
		/// <summary>
		/// The wrapped WMI instance that every property and SetDefaults dereferences directly, so
		/// it must be non-null before any of them is used.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Description
		{
			// The indexer returns the raw property value, and the as cast turns a missing value or
			// a value of another type into null instead of throwing.
			get { return this.ManagementObject["Description"] as string; }
			// Assigning changes only this in-memory copy of the instance; no member of this class
			// calls Put to send it back to the provider.
			set { this.ManagementObject["Description"] = value; }
		}
		public UInt64? InterleaveDefault
		{
			// The numeric getters use as UInt64? or as UInt32?, which yield null unless the boxed
			// value is exactly that type, so a value stored with another integer width reads as
			// null.
			get { return this.ManagementObject["InterleaveDefault"] as UInt64?; }
			set { this.ManagementObject["InterleaveDefault"] = value; }
		}
		public UInt64? InterleaveMax
		{
			get { return this.ManagementObject["InterleaveMax"] as UInt64?; }
			set { this.ManagementObject["InterleaveMax"] = value; }
		}
		public UInt64? InterleaveMin
		{
			get { return this.ManagementObject["InterleaveMin"] as UInt64?; }
			set { this.ManagementObject["InterleaveMin"] = value; }
		}
		public string Name
		{
			get { return this.ManagementObject["Name"] as string; }
			set { this.ManagementObject["Name"] = value; }
		}
		public UInt32? NumberOfColumnsDefault
		{
			get { return this.ManagementObject["NumberOfColumnsDefault"] as UInt32?; }
			set { this.ManagementObject["NumberOfColumnsDefault"] = value; }
		}
		public UInt32? NumberOfColumnsMax
		{
			get { return this.ManagementObject["NumberOfColumnsMax"] as UInt32?; }
			set { this.ManagementObject["NumberOfColumnsMax"] = value; }
		}
		public UInt32? NumberOfColumnsMin
		{
			get { return this.ManagementObject["NumberOfColumnsMin"] as UInt32?; }
			set { this.ManagementObject["NumberOfColumnsMin"] = value; }
		}
		public UInt32? NumberOfDataCopiesDefault
		{
			get { return this.ManagementObject["NumberOfDataCopiesDefault"] as UInt32?; }
			set { this.ManagementObject["NumberOfDataCopiesDefault"] = value; }
		}
		public UInt32? NumberOfDataCopiesMax
		{
			get { return this.ManagementObject["NumberOfDataCopiesMax"] as UInt32?; }
			set { this.ManagementObject["NumberOfDataCopiesMax"] = value; }
		}
		public UInt32? NumberOfDataCopiesMin
		{
			get { return this.ManagementObject["NumberOfDataCopiesMin"] as UInt32?; }
			set { this.ManagementObject["NumberOfDataCopiesMin"] = value; }
		}
		public string ObjectId
		{
			get { return this.ManagementObject["ObjectId"] as string; }
			set { this.ManagementObject["ObjectId"] = value; }
		}
		public UInt32? ParityLayout
		{
			get { return this.ManagementObject["ParityLayout"] as UInt32?; }
			set { this.ManagementObject["ParityLayout"] = value; }
		}
		public string PassThroughClass
		{
			get { return this.ManagementObject["PassThroughClass"] as string; }
			set { this.ManagementObject["PassThroughClass"] = value; }
		}
		public string PassThroughIds
		{
			get { return this.ManagementObject["PassThroughIds"] as string; }
			set { this.ManagementObject["PassThroughIds"] = value; }
		}
		public string PassThroughNamespace
		{
			get { return this.ManagementObject["PassThroughNamespace"] as string; }
			set { this.ManagementObject["PassThroughNamespace"] = value; }
		}
		public string PassThroughServer
		{
			get { return this.ManagementObject["PassThroughServer"] as string; }
			set { this.ManagementObject["PassThroughServer"] = value; }
		}
		public UInt32? PhysicalDiskRedundancyDefault
		{
			get { return this.ManagementObject["PhysicalDiskRedundancyDefault"] as UInt32?; }
			set { this.ManagementObject["PhysicalDiskRedundancyDefault"] = value; }
		}
		public UInt32? PhysicalDiskRedundancyMax
		{
			get { return this.ManagementObject["PhysicalDiskRedundancyMax"] as UInt32?; }
			set { this.ManagementObject["PhysicalDiskRedundancyMax"] = value; }
		}
		public UInt32? PhysicalDiskRedundancyMin
		{
			get { return this.ManagementObject["PhysicalDiskRedundancyMin"] as UInt32?; }
			set { this.ManagementObject["PhysicalDiskRedundancyMin"] = value; }
		}
		public bool? RequestNoSinglePointOfFailure
		{
			get { return this.ManagementObject["RequestNoSinglePointOfFailure"] as bool?; }
			set { this.ManagementObject["RequestNoSinglePointOfFailure"] = value; }
		}
		public string UniqueId
		{
			get { return this.ManagementObject["UniqueId"] as string; }
			set { this.ManagementObject["UniqueId"] = value; }
		}
		/// <summary>
		/// Stores the given instance as it is; a null here fails only later, when a property or
		/// SetDefaults touches it.
		/// </summary>
		public MSFT_ResiliencySetting(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		
		
		/// <summary>
		/// Returns one wrapper per instance the query yields, in the order the searcher enumerates
		/// them, or an empty list when nothing matches. computerName goes between two leading
		/// backslashes and the namespace path, so the default "." gives
		/// \\.\Root\Microsoft\Windows\Storage on the local machine.
		/// </summary>
		public static IList<MSFT_ResiliencySetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSFT_ResiliencySetting> instances = new List<MSFT_ResiliencySetting>();
			
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			
			// Connecting up front means a bad machine name or an access failure throws here,
			// before the query is built.
			scope.Connect();
			string queryString = "select * from MSFT_ResiliencySetting";
			// A non-empty filter is appended verbatim as the WQL condition, so it must already be
			// valid WQL. For example, Name = 'Mirror' gives select * from MSFT_ResiliencySetting
			// where Name = 'Mirror'. A null or empty filter leaves the query unfiltered.
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the value counts
			// minutes and the default 20 allows 20 minutes. It bounds the query through the
			// searcher options, not the Connect call above.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject mgmtObj in searcher.Get())
			{
				instances.Add(new MSFT_ResiliencySetting(mgmtObj));
			}

			return instances;
		}
		

		/// <summary>
		/// Each argument is copied into the method's in-parameter object under its own name, and a
		/// null argument becomes a null property value. The outcome comes back only through the
		/// returned wrapper; nothing here checks ReturnValue, so callers read it themselves.
		/// </summary>
		public MSFT_ResiliencySetting_SetDefaultsReturnValue SetDefaults(bool? AutoNumberOfColumns, UInt64? InterleaveDefault, UInt32? NumberOfColumnsDefault, UInt32? NumberOfDataCopiesDefault, UInt32? PhysicalDiskRedundancyDefault)
		{

			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetDefaults");
			methodParams["AutoNumberOfColumns"] = AutoNumberOfColumns;
			methodParams["InterleaveDefault"] = InterleaveDefault;
			methodParams["NumberOfColumnsDefault"] = NumberOfColumnsDefault;
			methodParams["NumberOfDataCopiesDefault"] = NumberOfDataCopiesDefault;
			methodParams["PhysicalDiskRedundancyDefault"] = PhysicalDiskRedundancyDefault;

			// Null options mean default invoke options. A failure of the WMI call itself surfaces
			// as a ManagementException rather than as a ReturnValue.
			ManagementBaseObject result = ManagementObject.InvokeMethod("SetDefaults", methodParams, null);
			return new MSFT_ResiliencySetting_SetDefaultsReturnValue(result);
		}
		/// <summary>
		/// Wraps the SetDefaults output parameters, reading them by name the same way the outer
		/// class reads the instance.
		/// </summary>
		public class MSFT_ResiliencySetting_SetDefaultsReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }

			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				get { return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
				set { this.ManagementBaseObject["ExtendedStatus"] = value; }
			}
			public UInt32? ReturnValue
			{
				// Null when the output carries no ReturnValue or holds it as something other than
				// a UInt32.
				get { return this.ManagementBaseObject["ReturnValue"] as UInt32?; }
				set { this.ManagementBaseObject["ReturnValue"] = value; }
			}
			public MSFT_ResiliencySetting_SetDefaultsReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
	}
}
