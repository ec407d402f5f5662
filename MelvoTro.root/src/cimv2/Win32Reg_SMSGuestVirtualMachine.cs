using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    /// <summary>
    /// Wrapper class for CIM class: Win32Reg_SMSGuestVirtualMachine
    /// </summary>
    public class Win32Reg_SMSGuestVirtualMachine {

        /// <summary>CIM class name</summary>
        public const string CimClassName = "Win32Reg_SMSGuestVirtualMachine";

        public ManagementObject ManagementObject { get; set; }
		
		/// <summary>Gets or sets CIM property: InstanceKey</summary>
		public string InstanceKey {
			get {
				return ManagementObject["InstanceKey"] as string;
			}
            set {
                ManagementObject["InstanceKey"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: PhysicalHostName</summary>
		public string PhysicalHostName {
			get {
				return ManagementObject["PhysicalHostName"] as string;
			}
            set {
                ManagementObject["PhysicalHostName"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: PhysicalHostNameFullyQualified</summary>
		public string PhysicalHostNameFullyQualified {
			get {
				return ManagementObject["PhysicalHostNameFullyQualified"] as string;
			}
            set {
                ManagementObject["PhysicalHostNameFullyQualified"] = value;
            }
		}

        /// <summary>
        /// Initializes a new instance of the Win32Reg_SMSGuestVirtualMachine class. <para>
        /// Constructs a Win32Reg_SMSGuestVirtualMachine object from an existing CIM object</para>
        /// </summary>
        /// <param name="obj">CIM Object</param>
        public Win32Reg_SMSGuestVirtualMachine(ManagementObject obj) {
            this.ManagementObject = obj;
        }
		
		/// <summary>
		/// Static method: GetInstances(...): Enumerates instances of the Win32Reg_SMSGuestVirtualMachine class.
		/// </summary>
		/// <param name="ComputerName">
		///   Remote computer to connect to, defaults to localhost.
		/// </param>
        /// <param name="Filter">WQL filter, without the leading "where" keyword.</param>
        /// <param name="ConnectTimeout"> Timeout specified in minutes before error thrown if connection does not succeed.</param>
		public static IList<Win32Reg_SMSGuestVirtualMachine> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<Win32Reg_SMSGuestVirtualMachine> list = new List<Win32Reg_SMSGuestVirtualMachine>();
			ManagementScope ms = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
			ms.Connect();
            
            // Default query
            string queryText = "select * from " + CimClassName;

            // Append Filter if found
            if(!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }

			ObjectQuery q = new ObjectQuery(queryText);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject queryObj in searcher.Get()) {
                list.Add(new Win32Reg_SMSGuestVirtualMachine(queryObj));
			}
            return list;
        }
    }
}
