using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2 {
    /// <summary>
    /// Wrapper class for CIM class: CIM_CollectedCollections
    /// </summary>
    public class CIM_CollectedCollections {

        /// <summary>CIM class name</summary>
        public const string CimClassName = "CIM_CollectedCollections";

        public ManagementObject ManagementObject { get; set; }
		
		/// <summary>Gets or sets CIM property: Collection</summary>
		public string Collection {
			get {
				return ManagementObject["Collection"] as string;
			}
            set {
                ManagementObject["Collection"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: CollectionInCollection</summary>
		public string CollectionInCollection {
			get {
				return ManagementObject["CollectionInCollection"] as string;
			}
            set {
                ManagementObject["CollectionInCollection"] = value;
            }
		}

        /// <summary>
        /// Initializes a new instance of the CIM_CollectedCollections class. <para>
        /// Constructs a CIM_CollectedCollections object from an existing CIM object</para>
        /// </summary>
        /// <param name="obj">CIM Object</param>
        public CIM_CollectedCollections(ManagementObject obj) {
            this.ManagementObject = obj;
        }
		
		/// <summary>
		/// Static method: GetInstances(...): Enumerates instances of the CIM_CollectedCollections class.
		/// </summary>
		/// <param name="ComputerName">
		///   Remote computer to connect to, defaults to localhost.
		/// </param>
        /// <param name="Filter">WQL filter, without the leading "where" keyword.</param>
        /// <param name="ConnectTimeout"> Timeout specified in minutes before error thrown if connection does not succeed.</param>
		public static IList<CIM_CollectedCollections> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<CIM_CollectedCollections> list = new List<CIM_CollectedCollections>();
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
                list.Add(new CIM_CollectedCollections(queryObj));
			}
            return list;
        }
    }
}
