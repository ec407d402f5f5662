using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    /// <summary>
    /// Wrapper class for CIM class: Win32_ProductCheck
    /// </summary>
    public class Win32_ProductCheck {

        /// <summary>CIM class name</summary>
        public const string CimClassName = "Win32_ProductCheck";

        public ManagementObject ManagementObject { get; set; }
		
		/// <summary>Gets or sets CIM property: Check</summary>
		public string Check {
			get {
				return ManagementObject["Check"] as string;
			}
            set {
                ManagementObject["Check"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: Product</summary>
		public string Product {
			get {
				return ManagementObject["Product"] as string;
			}
            set {
                ManagementObject["Product"] = value;
            }
		}

        /// <summary>
        /// Initializes a new instance of the Win32_ProductCheck class. <para>
        /// Constructs a Win32_ProductCheck object from an existing CIM object</para>
        /// </summary>
        /// <param name="obj">CIM Object</param>
        public Win32_ProductCheck(ManagementObject obj) {
            this.ManagementObject = obj;
        }
		
		/// <summary>
		/// Static method: GetInstances(...): Enumerates instances of the Win32_ProductCheck class.
		/// </summary>
		/// <param name="ComputerName">
		///   Remote computer to connect to, defaults to localhost.
		/// </param>
        /// <param name="Filter">WQL filter, without the leading "where" keyword.</param>
        /// <param name="ConnectTimeout"> Timeout specified in minutes before error thrown if connection does not succeed.</param>
		public static IList<Win32_ProductCheck> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<Win32_ProductCheck> list = new List<Win32_ProductCheck>();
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
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, q)) {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using (ManagementObjectCollection results = searcher.Get()) {
					foreach (ManagementObject queryObj in results) {
                        list.Add(new Win32_ProductCheck(queryObj));
					}
				}
			}
            return list;
        }
    }
}
