/*
 * Wraps a WMI MSFT_StorageTier instance from the Root\Microsoft\Windows\Storage namespace and
 * exposes its properties and methods with typed arguments and results. GetInstances connects to
 * the namespace, runs a WQL select with an optional condition and wraps each returned instance. It
 * disposes the searcher and the result collection once done. Each method wrapper fills that
 * method's in-parameters from its arguments, invokes the method on the wrapped instance and wraps
 * the output in its own nested class. The outer properties and the result-class properties all
 * read the underlying WMI object by name.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.microsoft.windows.storage
{
	public class MSFT_StorageTier
	{
		/// <summary>
		/// Every property and method call goes through this instance, so it must be set before any
		/// of them is used.
		/// </summary>
		public ManagementObject ManagementObject { get; set; }

		public string Description
		{
			get { return this.ManagementObject["Description"] as string; }
			set { this.ManagementObject["Description"] = value; }
		}
		public string FriendlyName
		{
			get { return this.ManagementObject["FriendlyName"] as string; }
			set { this.ManagementObject["FriendlyName"] = value; }
		}
		/// <summary>
		/// MediaType is the raw numeric code as the provider stores it; this class maps it to no
		/// names.
		/// </summary>
		public UInt32? MediaType
		{
			get { return this.ManagementObject["MediaType"] as UInt32?; }
			set { this.ManagementObject["MediaType"] = value; }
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
		public UInt64? Size
		{
			// Read as UInt64?, so it is null unless the provider returns a boxed UInt64.
			get { return this.ManagementObject["Size"] as UInt64?; }
			// Setting Size here changes only the local copy; the Resize method is what sends a
			// size to the provider.
			set { this.ManagementObject["Size"] = value; }
		}
		public string UniqueId
		{
			get { return this.ManagementObject["UniqueId"] as string; }
			set { this.ManagementObject["UniqueId"] = value; }
		}
		public MSFT_StorageTier(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		
		
		/// <summary>
		/// Returns the wrapped results in enumeration order, or an empty list when nothing matches.
		/// With the default computerName "." the scope is \\.\Root\Microsoft\Windows\Storage on the
		/// local machine. Connect throws right there if that scope cannot be reached.
		/// </summary>
		public static IList<MSFT_StorageTier> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSFT_StorageTier> instances = new List<MSFT_StorageTier>();
			
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			
			scope.Connect();
			string queryString = "select * from MSFT_StorageTier";
			// The filter becomes the WQL where clause verbatim. For example, FriendlyName = 'SSD'
			// gives select * from MSFT_StorageTier where FriendlyName = 'SSD'. A null or empty
			// filter queries every instance.
			if (!string.IsNullOrEmpty(filter))
			{
				queryString += " where " + filter;
			}

			ObjectQuery query = new ObjectQuery(queryString);
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
			{
				// The value counts minutes, so the default 20 sets a 20-minute query timeout
				// through the searcher options.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				// The using blocks release the result collection and then the searcher once the
				// loop finishes or throws.
				using (ManagementObjectCollection results = searcher.Get())
				{
					foreach (ManagementObject mgmtObj in results)
					{
						instances.Add(new MSFT_StorageTier(mgmtObj));
					}
				}
			}

			return instances;
		}
		

		/// <summary>
		/// RunAsJob is passed through as given, null included. The return code, extended status and
		/// any created job reference come back in the wrapper, and nothing here inspects them.
		/// </summary>
		public MSFT_StorageTier_DeleteObjectReturnValue DeleteObject(bool? RunAsJob)
		{

			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("DeleteObject");
			methodParams["RunAsJob"] = RunAsJob;

			ManagementBaseObject result = ManagementObject.InvokeMethod("DeleteObject", methodParams, null);
			return new MSFT_StorageTier_DeleteObjectReturnValue(result);
		}
		/// <summary>
		/// Both arguments go into the Resize in-parameters under their own names. The returned
		/// wrapper carries the output Size alongside the status fields.
		/// </summary>
		public MSFT_StorageTier_ResizeReturnValue Resize(bool? RunAsJob, UInt64? Size)
		{

			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Resize");
			methodParams["RunAsJob"] = RunAsJob;
			methodParams["Size"] = Size;

			ManagementBaseObject result = ManagementObject.InvokeMethod("Resize", methodParams, null);
			return new MSFT_StorageTier_ResizeReturnValue(result);
		}
		/// <summary>
		/// SetFriendlyName, SetAttributes and SetDescription each send a single argument and return
		/// a wrapper holding only ExtendedStatus and ReturnValue. Nothing here re-reads the
		/// instance afterwards, so FriendlyName, MediaType and Description still show the values
		/// loaded earlier.
		/// </summary>
		public MSFT_StorageTier_SetFriendlyNameReturnValue SetFriendlyName(string FriendlyName)
		{

			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetFriendlyName");
			methodParams["FriendlyName"] = FriendlyName;

			ManagementBaseObject result = ManagementObject.InvokeMethod("SetFriendlyName", methodParams, null);
			return new MSFT_StorageTier_SetFriendlyNameReturnValue(result);
		}
		public MSFT_StorageTier_SetAttributesReturnValue SetAttributes(UInt32? MediaType)
		{

			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetAttributes");
			methodParams["MediaType"] = MediaType;

			ManagementBaseObject result = ManagementObject.InvokeMethod("SetAttributes", methodParams, null);
			return new MSFT_StorageTier_SetAttributesReturnValue(result);
		}
		public MSFT_StorageTier_SetDescriptionReturnValue SetDescription(string Description)
		{

			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetDescription");
			methodParams["Description"] = Description;

			ManagementBaseObject result = ManagementObject.InvokeMethod("SetDescription", methodParams, null);
			return new MSFT_StorageTier_SetDescriptionReturnValue(result);
		}
		/// <summary>
		/// The single string argument is sent under ResiliencySettingName. The sizes and limits the
		/// method reports come back through the returned wrapper's properties.
		/// </summary>
		public MSFT_StorageTier_GetSupportedSizeReturnValue GetSupportedSize(string ResiliencySettingName)
		{

			ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("GetSupportedSize");
			methodParams["ResiliencySettingName"] = ResiliencySettingName;

			ManagementBaseObject result = ManagementObject.InvokeMethod("GetSupportedSize", methodParams, null);
			return new MSFT_StorageTier_GetSupportedSizeReturnValue(result);
		}
		/// <summary>
		/// Wraps the DeleteObject output. CreatedStorageJob is read with as string, so it is null
		/// when the output leaves it unset or holds another type.
		/// </summary>
		public class MSFT_StorageTier_DeleteObjectReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }

			public string CreatedStorageJob
			{
				get { return this.ManagementBaseObject["CreatedStorageJob"] as string; }
				set { this.ManagementBaseObject["CreatedStorageJob"] = value; }
			}
			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				get { return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
				set { this.ManagementBaseObject["ExtendedStatus"] = value; }
			}
			public UInt32? ReturnValue
			{
				get { return this.ManagementBaseObject["ReturnValue"] as UInt32?; }
				set { this.ManagementBaseObject["ReturnValue"] = value; }
			}
			public MSFT_StorageTier_DeleteObjectReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// Wraps the Resize output; besides the status fields it carries a Size value read as
		/// UInt64?.
		/// </summary>
		public class MSFT_StorageTier_ResizeReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }

			public string CreatedStorageJob
			{
				get { return this.ManagementBaseObject["CreatedStorageJob"] as string; }
				set { this.ManagementBaseObject["CreatedStorageJob"] = value; }
			}
			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				get { return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
				set { this.ManagementBaseObject["ExtendedStatus"] = value; }
			}
			public UInt32? ReturnValue
			{
				get { return this.ManagementBaseObject["ReturnValue"] as UInt32?; }
				set { this.ManagementBaseObject["ReturnValue"] = value; }
			}
			public UInt64? Size
			{
				get { return this.ManagementBaseObject["Size"] as UInt64?; }
				set { this.ManagementBaseObject["Size"] = value; }
			}
			public MSFT_StorageTier_ResizeReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		public class MSFT_StorageTier_SetFriendlyNameReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }

			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				get { return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
				set { this.ManagementBaseObject["ExtendedStatus"] = value; }
			}
			public UInt32? ReturnValue
			{
				get { return this.ManagementBaseObject["ReturnValue"] as UInt32?; }
				set { this.ManagementBaseObject["ReturnValue"] = value; }
			}
			public MSFT_StorageTier_SetFriendlyNameReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		public class MSFT_StorageTier_SetAttributesReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }

			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				get { return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
				set { this.ManagementBaseObject["ExtendedStatus"] = value; }
			}
			public UInt32? ReturnValue
			{
				get { return this.ManagementBaseObject["ReturnValue"] as UInt32?; }
				set { this.ManagementBaseObject["ReturnValue"] = value; }
			}
			public MSFT_StorageTier_SetAttributesReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		public class MSFT_StorageTier_SetDescriptionReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }

			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				get { return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
				set { this.ManagementBaseObject["ExtendedStatus"] = value; }
			}
			public UInt32? ReturnValue
			{
				get { return this.ManagementBaseObject["ReturnValue"] as UInt32?; }
				set { this.ManagementBaseObject["ReturnValue"] = value; }
			}
			public MSFT_StorageTier_SetDescriptionReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
		/// <summary>
		/// Wraps the GetSupportedSize output: an array of sizes plus minimum, maximum and divisor
		/// values, each of them nullable.
		/// </summary>
		public class MSFT_StorageTier_GetSupportedSizeReturnValue
		{
			public ManagementBaseObject ManagementBaseObject { get; set; }

			public MSFT_StorageExtendedStatus ExtendedStatus
			{
				get { return this.ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus; }
				set { this.ManagementBaseObject["ExtendedStatus"] = value; }
			}
			public UInt32? ReturnValue
			{
				get { return this.ManagementBaseObject["ReturnValue"] as UInt32?; }
				set { this.ManagementBaseObject["ReturnValue"] = value; }
			}
			public UInt64?[] SupportedSizes
			{
				// The getter hands the raw array value to ToNullableULongArray on
				// CIM_VolatileStorage for conversion, while the setter stores the given array as
				// it is.
				get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableULongArray(this.ManagementBaseObject["SupportedSizes"]); }
				set { this.ManagementBaseObject["SupportedSizes"] = value; }
			}
			public UInt64? TierSizeDivisor
			{
				// TierSizeDivisor, TierSizeMax and TierSizeMin come back as UInt64? and are null
				// unless the output holds a boxed UInt64.
				get { return this.ManagementBaseObject["TierSizeDivisor"] as UInt64?; }
				set { this.ManagementBaseObject["TierSizeDivisor"] = value; }
			}
			public UInt64? TierSizeMax
			{
				get { return this.ManagementBaseObject["TierSizeMax"] as UInt64?; }
				set { this.ManagementBaseObject["TierSizeMax"] = value; }
			}
			public UInt64? TierSizeMin
			{
				get { return this.ManagementBaseObject["TierSizeMin"] as UInt64?; }
				set { this.ManagementBaseObject["TierSizeMin"] = value; }
			}
			public MSFT_StorageTier_GetSupportedSizeReturnValue(ManagementBaseObject obj)
			{
				ManagementBaseObject = obj;
			}
		}
	}
}
