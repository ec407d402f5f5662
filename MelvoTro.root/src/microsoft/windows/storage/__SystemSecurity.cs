/*
 * Gives static access to the __SystemSecurity class of the Root\Microsoft\Windows\Storage WMI
 * namespace. GetInstances queries its instances. Each other static method builds a ManagementClass
 * for the class path, fetches the method's input parameters, invokes the method and returns its
 * output. Methods with several outputs hand back a nested value object that reads ReturnValue and
 * other fields from the output ManagementBaseObject, while SetSD and SetSecurityDescriptor return
 * only ReturnValue.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.ServiceProcess;
namespace MelvoTro.root.microsoft.windows.storage {
	public class __SystemSecurity {
		
		// Properties
		// ----------
		public System.Management.ManagementObject ManagementObject { get; set; }
		
		// Constructors
		// ------------
		public __SystemSecurity(System.Management.ManagementObject obj) {
			// Only the reference is kept; the security methods below are static and never use it.
			ManagementObject = obj;
		}
		
		// Methods
		// -------
		public static IList<__SystemSecurity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<__SystemSecurity>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
			// Connecting first makes an unreachable machine or namespace throw before the query
			// runs.
			scope.Connect();
			
			var str = "select * from __SystemSecurity";
			// The filter is spliced in unchanged after " where "; a null or empty filter selects
			// all instances.
			if(!string.IsNullOrEmpty(filter)) str += " where " + filter;
			var queryObj = new System.Management.ObjectQuery(str);
			
			using(var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj)) {
				// connectTimeout is in minutes here, so the default of 20 becomes a 20-minute
				// timeout.
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using(var collection = searcher.Get()) {
					foreach(System.Management.ManagementObject obj in collection)
						result.Add(new __SystemSecurity(obj));
				}
			}
			return result;
		}

		public static __SystemSecurity_GetSDReturnValue GetSD(string computerName = ".") {
			
			// The path names the class itself after the colon, so the methods are invoked on the
			// class rather than on an instance.
			var mc = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:__SystemSecurity");
			// No inputs are filled in, so the parameters object goes to InvokeMethod as fetched.
			var inputParams = mc.GetMethodParameters("GetSD");
			// The output object holds ReturnValue and SD, which are read through the wrapper's
			// properties.
			return new __SystemSecurity_GetSDReturnValue(mc.InvokeMethod("GetSD", inputParams, null));
		}

		public static __SystemSecurity_GetSecurityDescriptorReturnValue GetSecurityDescriptor(string computerName = ".") {
			
			var mc = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:__SystemSecurity");
			var inputParams = mc.GetMethodParameters("GetSecurityDescriptor");
			return new __SystemSecurity_GetSecurityDescriptorReturnValue(mc.InvokeMethod("GetSecurityDescriptor", inputParams, null));
		}

		public static __SystemSecurity_Get9XUserListReturnValue Get9XUserList(string computerName = ".") {
			
			var mc = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:__SystemSecurity");
			var inputParams = mc.GetMethodParameters("Get9XUserList");
			return new __SystemSecurity_Get9XUserListReturnValue(mc.InvokeMethod("Get9XUserList", inputParams, null));
		}

		public static uint? SetSD(byte[] SD, string computerName = ".") {
			
			var mc = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:__SystemSecurity");
			var inputParams = mc.GetMethodParameters("SetSD");
			// The input must be set before InvokeMethod, which sends inputParams as filled in.
			inputParams["SD"] = SD;
			// Reads ReturnValue straight from the output; the as-cast gives null if it is absent
			// or is not a uint.
			return mc.InvokeMethod("SetSD", inputParams, null).Properties["ReturnValue"].Value as uint?;
		}

		public static uint? SetSecurityDescriptor(__SecurityDescriptor Descriptor, string computerName = ".") {
			
			var mc = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:__SystemSecurity");
			var inputParams = mc.GetMethodParameters("SetSecurityDescriptor");
			// Passes the wrapped object, or null when no descriptor is given.
			inputParams["Descriptor"] = Descriptor == null ? null : Descriptor.ManagementObject;
			return mc.InvokeMethod("SetSecurityDescriptor", inputParams, null).Properties["ReturnValue"].Value as uint?;
		}

		public static __SystemSecurity_GetCallerAccessRightsReturnValue GetCallerAccessRights(string computerName = ".") {
			
			var mc = new System.Management.ManagementClass(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage:__SystemSecurity");
			var inputParams = mc.GetMethodParameters("GetCallerAccessRights");
			// The wrapper exposes ReturnValue and rights from this call's output.
			return new __SystemSecurity_GetCallerAccessRightsReturnValue(mc.InvokeMethod("GetCallerAccessRights", inputParams, null));
		}

		// ValueObjects
		// ------------
		public class __SystemSecurity_GetSDReturnValue {
			/// <summary>
			/// Holds the output object of GetSD; the properties below index it by name.
			/// </summary>
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public uint? ReturnValue {
				get { return ManagementBaseObject["ReturnValue"] as uint?; }
				set { ManagementBaseObject["ReturnValue"] = value; }
			}
			public byte[] SD {
				// Null unless the output's SD value is a byte array.
				get { return ManagementBaseObject["SD"] as byte[]; }
				set { ManagementBaseObject["SD"] = value; }
			}
			
			// Constructors
			// ------------
			public __SystemSecurity_GetSDReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		public class __SystemSecurity_GetSecurityDescriptorReturnValue {
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public __SecurityDescriptor Descriptor {
				// The embedded object is passed with the local Storage namespace path to
				// CIM_VolatileStorage.ToInstance, and the result is wrapped as a
				// __SecurityDescriptor; a missing descriptor reads as null.
				get { var embedded = ManagementBaseObject["Descriptor"] as System.Management.ManagementBaseObject; return embedded == null ? null : new __SecurityDescriptor(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\Microsoft\Windows\Storage", embedded)); }
				// Writes the wrapped object back, or null when given null.
				set { ManagementBaseObject["Descriptor"] = value == null ? null : value.ManagementObject; }
			}
			public uint? ReturnValue {
				get { return ManagementBaseObject["ReturnValue"] as uint?; }
				set { ManagementBaseObject["ReturnValue"] = value; }
			}
			
			// Constructors
			// ------------
			public __SystemSecurity_GetSecurityDescriptorReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		/// <summary>
		/// Wraps the output of Get9XUserList, from which only ReturnValue is read.
		/// </summary>
		public class __SystemSecurity_Get9XUserListReturnValue {
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public uint? ReturnValue {
				get { return ManagementBaseObject["ReturnValue"] as uint?; }
				set { ManagementBaseObject["ReturnValue"] = value; }
			}
			
			// Constructors
			// ------------
			public __SystemSecurity_Get9XUserListReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}

		public class __SystemSecurity_GetCallerAccessRightsReturnValue {
			public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
			public uint? ReturnValue {
				get { return ManagementBaseObject["ReturnValue"] as uint?; }
				set { ManagementBaseObject["ReturnValue"] = value; }
			}
			public int? rights {
				// Null unless rights is stored as a boxed int.
				get { return ManagementBaseObject["rights"] as int?; }
				set { ManagementBaseObject["rights"] = value; }
			}
			
			// Constructors
			// ------------
			public __SystemSecurity_GetCallerAccessRightsReturnValue(System.Management.ManagementBaseObject obj) {
				ManagementBaseObject = obj;
			}
		}
	}
}
