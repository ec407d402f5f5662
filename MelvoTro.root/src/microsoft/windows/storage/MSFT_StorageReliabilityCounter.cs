/*
 * Wraps a WMI MSFT_StorageReliabilityCounter instance from the Root\Microsoft\Windows\Storage
 * namespace, exposing its counters as typed nullable properties. GetInstances connects to that
 * namespace on a chosen machine, queries the class with an optional WQL condition and wraps each
 * result. The properties then read or write the wrapped object by property name. Reset invokes the
 * WMI method of that name on the same object and returns only its numeric return code.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	public class MSFT_StorageReliabilityCounter
	{
		/// <summary>
		/// Shared by every property and by Reset; if it is null, any of them throws a
		/// NullReferenceException.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string DeviceId
		{
			get { return this.ManagementObject["DeviceId"] as string; }
			set { this.ManagementObject["DeviceId"] = value; }
		}
		public UInt64? FlushLatencyMax
		{
			// The latency, error and cycle-count properties are read with as casts. Each one is
			// null when the provider leaves it unset or stores a different numeric type than the
			// one named here.
			get { return this.ManagementObject["FlushLatencyMax"] as UInt64?; }
			set { this.ManagementObject["FlushLatencyMax"] = value; }
		}
		public UInt32? LoadUnloadCycleCount
		{
			get { return this.ManagementObject["LoadUnloadCycleCount"] as UInt32?; }
			set { this.ManagementObject["LoadUnloadCycleCount"] = value; }
		}
		public UInt32? LoadUnloadCycleCountMax
		{
			get { return this.ManagementObject["LoadUnloadCycleCountMax"] as UInt32?; }
			set { this.ManagementObject["LoadUnloadCycleCountMax"] = value; }
		}
		public string ManufactureDate
		{
			get { return this.ManagementObject["ManufactureDate"] as string; }
			set { this.ManagementObject["ManufactureDate"] = value; }
		}
		public string ObjectId
		{
			get { return this.ManagementObject["ObjectId"] as string; }
			set { this.ManagementObject["ObjectId"] = value; }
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
		public UInt32? PowerOnHours
		{
			get { return this.ManagementObject["PowerOnHours"] as UInt32?; }
			set { this.ManagementObject["PowerOnHours"] = value; }
		}
		public UInt64? ReadErrorsCorrected
		{
			get { return this.ManagementObject["ReadErrorsCorrected"] as UInt64?; }
			set { this.ManagementObject["ReadErrorsCorrected"] = value; }
		}
		public UInt64? ReadErrorsTotal
		{
			get { return this.ManagementObject["ReadErrorsTotal"] as UInt64?; }
			set { this.ManagementObject["ReadErrorsTotal"] = value; }
		}
		public UInt64? ReadErrorsUncorrected
		{
			get { return this.ManagementObject["ReadErrorsUncorrected"] as UInt64?; }
			set { this.ManagementObject["ReadErrorsUncorrected"] = value; }
		}
		public UInt64? ReadLatencyMax
		{
			get { return this.ManagementObject["ReadLatencyMax"] as UInt64?; }
			set { this.ManagementObject["ReadLatencyMax"] = value; }
		}
		public UInt32? StartStopCycleCount
		{
			get { return this.ManagementObject["StartStopCycleCount"] as UInt32?; }
			set { this.ManagementObject["StartStopCycleCount"] = value; }
		}
		public UInt32? StartStopCycleCountMax
		{
			get { return this.ManagementObject["StartStopCycleCountMax"] as UInt32?; }
			set { this.ManagementObject["StartStopCycleCountMax"] = value; }
		}
		public byte? Temperature
		{
			// Temperature, TemperatureMax and Wear are read as byte?, so only a boxed byte comes
			// back and any wider integer value reads as null.
			get { return this.ManagementObject["Temperature"] as byte?; }
			// Like every setter in this class, this changes only the local copy of the instance
			// and sends nothing to the provider.
			set { this.ManagementObject["Temperature"] = value; }
		}
		public byte? TemperatureMax
		{
			get { return this.ManagementObject["TemperatureMax"] as byte?; }
			set { this.ManagementObject["TemperatureMax"] = value; }
		}
		public string UniqueId
		{
			get { return this.ManagementObject["UniqueId"] as string; }
			set { this.ManagementObject["UniqueId"] = value; }
		}
		public byte? Wear
		{
			get { return this.ManagementObject["Wear"] as byte?; }
			set { this.ManagementObject["Wear"] = value; }
		}
		public UInt64? WriteErrorsCorrected
		{
			get { return this.ManagementObject["WriteErrorsCorrected"] as UInt64?; }
			set { this.ManagementObject["WriteErrorsCorrected"] = value; }
		}
		public UInt64? WriteErrorsTotal
		{
			get { return this.ManagementObject["WriteErrorsTotal"] as UInt64?; }
			set { this.ManagementObject["WriteErrorsTotal"] = value; }
		}
		public UInt64? WriteErrorsUncorrected
		{
			get { return this.ManagementObject["WriteErrorsUncorrected"] as UInt64?; }
			set { this.ManagementObject["WriteErrorsUncorrected"] = value; }
		}
		public UInt64? WriteLatencyMax
		{
			get { return this.ManagementObject["WriteLatencyMax"] as UInt64?; }
			set { this.ManagementObject["WriteLatencyMax"] = value; }
		}
		/// <summary>
		/// Keeps the instance exactly as given; any problem with it shows up on first property or
		/// method use.
		/// </summary>
		public MSFT_StorageReliabilityCounter(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		
		
		/// <summary>
		/// Builds the scope path, connects, queries and wraps every result in enumeration order,
		/// and an empty result yields an empty list. Connect throws before any query runs if the
		/// machine or namespace cannot be reached.
		/// </summary>
		public static IList<MSFT_StorageReliabilityCounter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSFT_StorageReliabilityCounter> instances = new List<MSFT_StorageReliabilityCounter>();
			
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			
			scope.Connect();
			string queryString = "select * from MSFT_StorageReliabilityCounter";
			// A non-empty filter is appended verbatim after where, so it must already be a valid
			// WQL condition, for example DeviceId = '0'. Null or empty means no where clause.
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
			// The value is read as minutes: connectTimeout 20 gives TimeSpan(0, 20, 0), a
			// 20-minute timeout on the query.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject mgmtObj in searcher.Get())
			{
				instances.Add(new MSFT_StorageReliabilityCounter(mgmtObj));
			}

			return instances;
		}
		

		/// <summary>
		/// Fetches the in-parameter object for Reset and passes it on with no values set. Returns
		/// ReturnValue from the output, which is null when that value is absent or is not a UInt32.
		/// Failures of the WMI call itself arrive as a ManagementException instead.
		/// </summary>
		public UInt32? Reset()
		{
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");
			

			ManagementBaseObject returnValue = ManagementObject.InvokeMethod("Reset", inParams, null);
			return returnValue["ReturnValue"] as UInt32?;
		}
	}
}
