/*
 * Wraps one WMI CIM_Refrigeration instance from root\cimv2 and exposes its fields as typed
 * properties that read and write the held ManagementObject by name. GetInstances connects to a
 * machine, runs a WQL select with an optional condition and wraps each result. SetPowerState and
 * Reset invoke the WMI methods of the same names on the wrapped object and return the provider's
 * ReturnValue. Setters change only that in-memory object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;

namespace MelvoTro
{
	namespace root.cimv2
	{
		public class CIM_Refrigeration
		{
			/// <summary>
			/// The wrapped WMI object that every member dereferences, so it must be set before any
			/// property or method is used.
			/// </summary>
			public ManagementObject ManagementObject { get; set; }

			public System.Nullable<bool> ActiveCooling
			{ 
				get
				{
					return (System.Nullable<bool>)ManagementObject["ActiveCooling"];
				}
				set
				{
					ManagementObject["ActiveCooling"] = value;
				}
			}

			public System.Nullable<uint> Availability
			{ 
				get
				{
					// as ushort? gives null for an absent value and also for a value boxed as any
					// other type; the result then widens to uint?, so a stored ushort 3 yields 3u.
					return (System.Nullable<uint>)(ManagementObject["Availability"] as System.Nullable<ushort>);
				}
				set
				{
					ManagementObject["Availability"] = value;
				}
			}

			public string Caption
			{ 
				get
				{
					return (string)ManagementObject["Caption"];
				}
				set
				{
					ManagementObject["Caption"] = value;
				}
			}

			public System.Nullable<uint> ConfigManagerErrorCode
			{ 
				get
				{
					// A plain unboxing cast, which succeeds only when the stored value is a boxed
					// uint or null.
					return (System.Nullable<uint>)ManagementObject["ConfigManagerErrorCode"];
				}
				set
				{
					ManagementObject["ConfigManagerErrorCode"] = value;
				}
			}

			public System.Nullable<bool> ConfigManagerUserConfig
			{ 
				get
				{
					return (System.Nullable<bool>)ManagementObject["ConfigManagerUserConfig"];
				}
				set
				{
					ManagementObject["ConfigManagerUserConfig"] = value;
				}
			}

			public string CreationClassName
			{ 
				get
				{
					return (string)ManagementObject["CreationClassName"];
				}
				set
				{
					ManagementObject["CreationClassName"] = value;
				}
			}

			public string Description
			{ 
				get
				{
					return (string)ManagementObject["Description"];
				}
				set
				{
					ManagementObject["Description"] = value;
				}
			}

			public string DeviceID
			{ 
				get
				{
					return (string)ManagementObject["DeviceID"];
				}
				set
				{
					ManagementObject["DeviceID"] = value;
				}
			}

			public System.Nullable<bool> ErrorCleared
			{ 
				get
				{
					return (System.Nullable<bool>)ManagementObject["ErrorCleared"];
				}
				set
				{
					ManagementObject["ErrorCleared"] = value;
				}
			}

			public string ErrorDescription
			{ 
				get
				{
					return (string)ManagementObject["ErrorDescription"];
				}
				set
				{
					ManagementObject["ErrorDescription"] = value;
				}
			}

			public System.Nullable<DateTime> InstallDate
			{ 
				get
				{
					// WMI keeps datetimes as DMTF strings, so a present value is parsed through
					// ManagementDateTimeConverter and an absent one returns null.
					if (ManagementObject["InstallDate"] != null)
					{
						return ManagementDateTimeConverter.ToDateTime((string)ManagementObject["InstallDate"]);
					}
					else
					{
						 return null;
					}
				}
				set
				{
					ManagementObject["InstallDate"] = value;
				}
			}

			public System.Nullable<uint> LastErrorCode
			{ 
				get
				{
					return (System.Nullable<uint>)ManagementObject["LastErrorCode"];
				}
				set
				{
					ManagementObject["LastErrorCode"] = value;
				}
			}

			public string Name
			{ 
				get
				{
					return (string)ManagementObject["Name"];
				}
				set
				{
					ManagementObject["Name"] = value;
				}
			}

			public string PNPDeviceID
			{ 
				get
				{
					return (string)ManagementObject["PNPDeviceID"];
				}
				set
				{
					ManagementObject["PNPDeviceID"] = value;
				}
			}

			public System.Nullable<uint>[] PowerManagementCapabilities
			{ 
				get
				{
					// The raw value is handed to the static ToNullableUIntArray on
					// CIM_VolatileStorage, so that helper decides how null and element types are
					// treated.
					return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
				}
				set
				{
					ManagementObject["PowerManagementCapabilities"] = value;
				}
			}

			public System.Nullable<bool> PowerManagementSupported
			{ 
				get
				{
					return (System.Nullable<bool>)ManagementObject["PowerManagementSupported"];
				}
				set
				{
					ManagementObject["PowerManagementSupported"] = value;
				}
			}

			public string Status
			{ 
				get
				{
					return (string)ManagementObject["Status"];
				}
				set
				{
					ManagementObject["Status"] = value;
				}
			}

			public System.Nullable<uint> StatusInfo
			{ 
				get
				{
					// Same as Availability: null or a non-ushort value gives null, and a ushort
					// widens to uint?.
					return (System.Nullable<uint>)(ManagementObject["StatusInfo"] as System.Nullable<ushort>);
				}
				set
				{
					ManagementObject["StatusInfo"] = value;
				}
			}

			public string SystemCreationClassName
			{ 
				get
				{
					return (string)ManagementObject["SystemCreationClassName"];
				}
				set
				{
					ManagementObject["SystemCreationClassName"] = value;
				}
			}

			public string SystemName
			{ 
				get
				{
					return (string)ManagementObject["SystemName"];
				}
				set
				{
					ManagementObject["SystemName"] = value;
				}
			}

			/// <summary>
			/// Stores the object as given; no query or validation happens here.
			/// </summary>
			public CIM_Refrigeration(ManagementObject obj)
			{
				ManagementObject = obj;
			}

			/// <summary>
			/// computerName "." means the local machine, filter is an optional WQL condition, and
			/// connectTimeout counts minutes.
			/// </summary>
			public static IList<CIM_Refrigeration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
			{
				var serviceList = new List<CIM_Refrigeration>();
				// For the default name this yields \\.\root\cimv2.
				var scope = new ManagementScope($@"\\{computerName}\root\cimv2");
				// Connect runs before the query, so connection or access failures throw here.
				scope.Connect();

				string wmiQuery = "select * from CIM_Refrigeration";
				// The filter is appended verbatim after where, so DeviceID = 'R1' gives select *
				// from CIM_Refrigeration where DeviceID = 'R1'. A null or empty filter leaves the
				// query unfiltered.
				if (!string.IsNullOrEmpty(filter))
				{
					wmiQuery += $@" where {filter}";
				}

				var q = new ObjectQuery(wmiQuery);
				var searcher = new ManagementObjectSearcher(scope, q);
				// TimeSpan(0, connectTimeout, 0) sets minutes, so the default 20 gives a 20-minute
				// limit on this search, separate from Connect.
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				// Each result is cast and wrapped as it is enumerated; with no matches the
				// returned list is empty, not null.
				foreach (var m in searcher.Get())
				{
					serviceList.Add(new CIM_Refrigeration((ManagementObject)m));
				}

				return serviceList;
			}

			public System.Nullable<uint> SetPowerState(System.Nullable<uint> PowerState, string Time)
			{
				// Fetches the method's input-parameter object and fills its fields by name.
				ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetPowerState");
				inParams["PowerState"] = PowerState;
				inParams["Time"] = Time;

				// Invokes the method on this instance with no invoke options.
				ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);

				// ReturnValue must be a boxed uint or null for this unboxing cast to succeed.
				return (uint?)outParams.Properties["ReturnValue"].Value;
			}

			public System.Nullable<uint> Reset()
			{
				// The empty parameter object is still fetched for Reset, which takes no inputs.
				ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Reset");

				ManagementBaseObject outParams = ManagementObject.InvokeMethod("Reset", inParams, null);

				return (uint?)outParams.Properties["ReturnValue"].Value;
			}
		}
	}
}
