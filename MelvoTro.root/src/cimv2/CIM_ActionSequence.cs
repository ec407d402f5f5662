using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    /// <summary>
    /// Wrapper class for CIM class: CIM_ActionSequence
    /// </summary>
    public class CIM_ActionSequence {

        /// <summary>CIM class name</summary>
        public const string CimClassName = "CIM_ActionSequence";

        public ManagementObject ManagementObject { get; set; }
		
		/// <summary>Gets or sets CIM property: Next</summary>
		public string Next {
			get {
				return ManagementObject["Next"] as string;
			}
            set {
                ManagementObject["Next"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: Prior</summary>
		public string Prior {
			get {
				return ManagementObject["Prior"] as string;
			}
            set {
                ManagementObject["Prior"] = value;
            }
		}

        /// <summary>
        /// Initializes a new instance of the CIM_ActionSequence class. <para>
        /// Constructs a CIM_ActionSequence object from an existing CIM object</para>
        /// </summary>
        /// <param name="obj">CIM Object</param>
        public CIM_ActionSequence(ManagementObject obj) {
            this.ManagementObject = obj;
        }
		
		/// <summary>
		/// Static method: GetInstances(...): Enumerates instances of the CIM_ActionSequence class.
		/// </summary>
		/// <param name="ComputerName">
		///   Remote computer to connect to, defaults to localhost.
		/// </param>
        /// <param name="Filter">WQL filter, without the leading "where" keyword.</param>
        /// <param name="ConnectTimeout"> Timeout specified in minutes before error thrown if connection does not succeed.</param>
		public static IList<CIM_ActionSequence> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<CIM_ActionSequence> list = new List<CIM_ActionSequence>();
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
                list.Add(new CIM_ActionSequence(queryObj));
			}
			}
			}
            return list;
        }
    }
}
