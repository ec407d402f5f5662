using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    /// <summary>
    /// Wrapper class for CIM class: Win32_NTLogEventUser
    /// </summary>
    public class Win32_NTLogEventUser {

        /// <summary>CIM class name</summary>
        public const string CimClassName = "Win32_NTLogEventUser";

        public ManagementObject ManagementObject { get; set; }
		
		/// <summary>Gets or sets CIM property: Record</summary>
		public string Record {
			get {
				return ManagementObject["Record"] as string;
			}
            set {
                ManagementObject["Record"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: User</summary>
		public string User {
			get {
				return ManagementObject["User"] as string;
			}
            set {
                ManagementObject["User"] = value;
            }
		}

        /// <summary>
        /// Initializes a new instance of the Win32_NTLogEventUser class. <para>
        /// Constructs a Win32_NTLogEventUser object from an existing CIM object</para>
        /// </summary>
        /// <param name="obj">CIM Object</param>
        public Win32_NTLogEventUser(ManagementObject obj) {
            this.ManagementObject = obj;
        }
		
		/// <summary>
		/// Static method: GetInstances(...): Enumerates instances of the Win32_NTLogEventUser class.
		/// </summary>
		/// <param name="ComputerName">
		///   Remote computer to connect to, defaults to localhost.
		/// </param>
        /// <param name="Filter">WQL filter, without the leading "where" keyword.</param>
        /// <param name="ConnectTimeout"> Timeout specified in minutes before error thrown if connection does not succeed.</param>
		public static IList<Win32_NTLogEventUser> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<Win32_NTLogEventUser> list = new List<Win32_NTLogEventUser>();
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
                        list.Add(new Win32_NTLogEventUser(queryObj));
					}
				}
			}
            return list;
        }
    }
}
