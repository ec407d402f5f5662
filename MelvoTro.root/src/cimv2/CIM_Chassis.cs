/*
 * Wraps one WMI CIM_Chassis instance in root\cimv2. Each typed property reads or writes the named
 * property on the wrapped ManagementObject when accessed, so values are never cached and always
 * reflect that object. GetInstances connects to a machine, runs a select over CIM_Chassis and
 * returns a wrapper per result. IsCompatible calls the WMI method on the wrapped instance. Arrays
 * of unsigned numbers go through a conversion helper from CIM_VolatileStorage, while scalars and
 * string arrays use as casts.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
	public class CIM_Chassis  {
		/// <summary>
		/// Must be non-null before any property or IsCompatible is used. The constructor sets it,
		/// and replacing it points all members at another instance.
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public Nullable<bool> AudibleAlarm {
		   // as Nullable<bool> returns null when the property is unset or holds a non-bool value.
		   get => ManagementObject["AudibleAlarm"] as Nullable<bool>;
		   set => ManagementObject["AudibleAlarm"] = value;
		}

		public string BreachDescription {
		   get => ManagementObject["BreachDescription"] as string;
		   set => ManagementObject["BreachDescription"] = value;
		}

		public string CableManagementStrategy {
		   get => ManagementObject["CableManagementStrategy"] as string;
		   set => ManagementObject["CableManagementStrategy"] = value;
		}

		public string Caption {
		   get => ManagementObject["Caption"] as string;
		   set => ManagementObject["Caption"] = value;
		}

		public Nullable<uint>[] ChassisTypes {
		   // A plain as Nullable<uint>[] would yield null for any array whose element type is not
		   // exactly Nullable<uint>, because array covariance does not cover value types; the
		   // helper is used instead.
		   get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ChassisTypes"]);
		   // The setter stores the given array as is, with no conversion back.
		   set => ManagementObject["ChassisTypes"] = value;
		}

		public string CreationClassName {
		   get => ManagementObject["CreationClassName"] as string;
		   set => ManagementObject["CreationClassName"] = value;
		}

		public Nullable<Int32> CurrentRequiredOrProduced {
		   // Read as a boxed Int32; any other numeric type comes back as null.
		   get => ManagementObject["CurrentRequiredOrProduced"] as Nullable<Int32>;
		   set => ManagementObject["CurrentRequiredOrProduced"] = value;
		}

		public Nullable<float> Depth {
		   get => ManagementObject["Depth"] as Nullable<float>;
		   set => ManagementObject["Depth"] = value;
		}


		public string Description {
		   get => ManagementObject["Description"] as string;
		   set => ManagementObject["Description"] = value;
		}


		public Nullable<uint> HeatGeneration {
		   get => ManagementObject["HeatGeneration"] as Nullable<uint>;
		   set => ManagementObject["HeatGeneration"] = value;
		}

		public Nullable<float> Height {
		   get => ManagementObject["Height"] as Nullable<float>;
		   set => ManagementObject["Height"] = value;
		}

		public Nullable<bool> HotSwappable {
		   get => ManagementObject["HotSwappable"] as Nullable<bool>;
		   set => ManagementObject["HotSwappable"] = value;
		}

		public Nullable<DateTime> InstallDate {
		   get {
		      // A null InstallDate is returned as null; otherwise the DMTF datetime string is
		      // parsed by ManagementDateTimeConverter.ToDateTime.
		      if (ManagementObject["InstallDate"] != null) {
		         return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
		      }
		      else {
		         return null;
		      }
		   }
		   set => ManagementObject["InstallDate"] = value;
		}

		public Nullable<bool> LockPresent {
		   get => ManagementObject["LockPresent"] as Nullable<bool>;
		   set => ManagementObject["LockPresent"] = value;
		}

		public string Manufacturer {
		   get => ManagementObject["Manufacturer"] as string;
		   set => ManagementObject["Manufacturer"] = value;
		}

		public string Model {
		   get => ManagementObject["Model"] as string;
		   set => ManagementObject["Model"] = value;
		}


		public string Name {
		   get => ManagementObject["Name"] as string;
		   set => ManagementObject["Name"] = value;
		}

		public Nullable<uint> NumberOfPowerCords {
		   get => ManagementObject["NumberOfPowerCords"] as Nullable<uint>;
		   set => ManagementObject["NumberOfPowerCords"] = value;
		}

		public string OtherIdentifyingInfo {
		   get => ManagementObject["OtherIdentifyingInfo"] as string;
		   set => ManagementObject["OtherIdentifyingInfo"] = value;
		}

		public string PartNumber {
		   get => ManagementObject["PartNumber"] as string;
		   set => ManagementObject["PartNumber"] = value;
		}

		public Nullable<bool> PoweredOn {
		   get => ManagementObject["PoweredOn"] as Nullable<bool>;
		   set => ManagementObject["PoweredOn"] = value;
		}

		public Nullable<bool> Removable {
		   get => ManagementObject["Removable"] as Nullable<bool>;
		   set => ManagementObject["Removable"] = value;
		}

		public Nullable<bool> Replaceable {
		   get => ManagementObject["Replaceable"] as Nullable<bool>;
		   set => ManagementObject["Replaceable"] = value;
		}

		public Nullable<uint> SecurityBreach {
		   get => ManagementObject["SecurityBreach"] as Nullable<uint>;
		   set => ManagementObject["SecurityBreach"] = value;
		}

		public string SerialNumber {
		   get => ManagementObject["SerialNumber"] as string;
		   set => ManagementObject["SerialNumber"] = value;
		}

		public string[] ServiceDescriptions {
		   // Null when the property is unset or is not a string array.
		   get => ManagementObject["ServiceDescriptions"] as string[];
		   set => ManagementObject["ServiceDescriptions"] = value;
		}

		public Nullable<uint>[] ServicePhilosophy {
		   get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["ServicePhilosophy"]);
		   set => ManagementObject["ServicePhilosophy"] = value;
		}

		public string SKU {
		   get => ManagementObject["SKU"] as string;
		   set => ManagementObject["SKU"] = value;
		}

		public string Status {
		   get => ManagementObject["Status"] as string;
		   set => ManagementObject["Status"] = value;
		}

		public string Tag {
		   get => ManagementObject["Tag"] as string;
		   set => ManagementObject["Tag"] = value;
		}

		public string[] TypeDescriptions {
		   get => ManagementObject["TypeDescriptions"] as string[];
		   set => ManagementObject["TypeDescriptions"] = value;
		}

		public string Version {
		   get => ManagementObject["Version"] as string;
		   set => ManagementObject["Version"] = value;
		}

		public Nullable<bool> VisibleAlarm {
		   get => ManagementObject["VisibleAlarm"] as Nullable<bool>;
		   set => ManagementObject["VisibleAlarm"] = value;
		}

		public Nullable<float> Weight {
		   get => ManagementObject["Weight"] as Nullable<float>;
		   set => ManagementObject["Weight"] = value;
		}

		public Nullable<float> Width {
		   get => ManagementObject["Width"] as Nullable<float>;
		   set => ManagementObject["Width"] = value;
		}

		/// <summary>
		/// No null check is made, so passing null defers the failure to the first property access.
		/// </summary>
		public CIM_Chassis(System.Management.ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// With the defaults this queries the local machine (".") with no filter. A non-empty
		/// filter is appended after where verbatim, e.g. "LockPresent = TRUE" gives "select * from
		/// CIM_Chassis where LockPresent = TRUE".
		/// </summary>
		public static IList<CIM_Chassis> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var collection = new List<CIM_Chassis>();
			var rootScope = new ManagementScope($@"\\{ computerName }\root\cimv2");
			rootScope.Connect();

			var elementQuery = "select * from CIM_Chassis";
			if (!string.IsNullOrEmpty(filter)) {
				elementQuery += $" where {filter}";
			}

			var query = new ObjectQuery(elementQuery);
			var searcher = new ManagementObjectSearcher(rootScope, query);
			// connectTimeout is the minutes argument of TimeSpan, so 20 means twenty minutes; it
			// bounds the search rather than Connect.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			var enumerator = searcher.Get().GetEnumerator();
			while (enumerator.MoveNext()) {
				var currentObj = enumerator.Current as System.Management.ManagementObject;
				// Skips any result that does not cast to ManagementObject; the returned list may
				// be empty but is never null.
				if (currentObj!= null) {
					collection.Add(new CIM_Chassis(currentObj));
				}
			}

			return collection;
		}
		public Nullable<uint> IsCompatible(string ElementToCheck) {
			// Invokes IsCompatible on the wrapped instance with ElementToCheck as its only
			// filled-in parameter and null invoke options.
			var methodParams = ManagementObject.GetMethodParameters("IsCompatible");
			methodParams["ElementToCheck"] = ElementToCheck;
			var outParams = ManagementObject.InvokeMethod("IsCompatible", methodParams, null);
			// Gives null unless ReturnValue is a boxed uint.
			return outParams["ReturnValue"]  as Nullable<uint>;
		}			
	}
}
