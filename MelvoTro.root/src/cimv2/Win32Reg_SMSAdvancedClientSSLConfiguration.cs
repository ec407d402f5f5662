/*
 * Wraps Win32Reg_SMSAdvancedClientSSLConfiguration instances from root\cimv2 as objects with
 * string and nullable uint properties. GetInstances builds the WQL text, runs it against the given
 * machine and returns one wrapper per result. Each property reads or writes the matching named
 * value on the stored ManagementObject, so the wrapper holds no state of its own.
 */
using System.Management;

// ReSharper disable once CheckNamespace
namespace MelvoTro.root.cimv2 {
	public class Win32Reg_SMSAdvancedClientSSLConfiguration {
		public ManagementObject ManagementObject { get; set; }

		public string CertificateSelectionCriteria {
			get => ManagementObject["CertificateSelectionCriteria"] as string;
			set => ManagementObject["CertificateSelectionCriteria"] = value;
		}

		public string CertificateStore {
			get => ManagementObject["CertificateStore"] as string;
			set => ManagementObject["CertificateStore"] = value;
		}

		public uint? ClientAlwaysOnInternet {
			// The uint? cast gives null both when WMI reports no value and when the value is boxed
			// as another numeric type, so a null here does not prove the property is unset.
			get => ManagementObject["ClientAlwaysOnInternet"] as uint?;
			set => ManagementObject["ClientAlwaysOnInternet"] = value;
		}

		public uint? HttpsStateFlags {
			get => ManagementObject["HttpsStateFlags"] as uint?;
			set => ManagementObject["HttpsStateFlags"] = value;
		}

		public string InstanceKey {
			get => ManagementObject["InstanceKey"] as string;
			set => ManagementObject["InstanceKey"] = value;
		}

		public string InternetMPHostName {
			get => ManagementObject["InternetMPHostName"] as string;
			set => ManagementObject["InternetMPHostName"] = value;
		}

		public uint? SelectFirstCertificate {
			get => ManagementObject["SelectFirstCertificate"] as uint?;
			set => ManagementObject["SelectFirstCertificate"] = value;
		}

		public Win32Reg_SMSAdvancedClientSSLConfiguration(ManagementObject obj) {
			ManagementObject = obj;
		}

		/// <summary>
		/// With the defaults, the scope path becomes \\.\root\cimv2 (the local machine) and the
		/// query has no where clause; a filter such as "InstanceKey='x'" is appended after " where
		/// " exactly as written.
		/// </summary>
		public static System.Collections.Generic.IList<Win32Reg_SMSAdvancedClientSSLConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var result = new System.Collections.Generic.List<Win32Reg_SMSAdvancedClientSSLConfiguration>();

			var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
			scope.Connect();

			var qryString = "select * from Win32Reg_SMSAdvancedClientSSLConfiguration";
			if (!string.IsNullOrEmpty(filter)) {
				qryString += " where " + filter;
			}

			var qry = new ObjectQuery(qryString);
			var searcher = new ManagementObjectSearcher(scope, qry);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject queryObj in searcher.Get()) {
				result.Add(new Win32Reg_SMSAdvancedClientSSLConfiguration(queryObj));
			}

			return result;
		}
	}
}
