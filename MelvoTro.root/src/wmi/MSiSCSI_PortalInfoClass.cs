using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi {

    //Event Description:
    //    This class is used reports the portal information (local and target portal) of an iSCSI InitiatorInstance.



    public class MSiSCSI_PortalInfoClass { 
        public System.Management.ManagementObject ManagementObject { get; set; }

    	//Event property: Active
        //Type: System.Boolean
        //Description: A flag indicating whether the WMI object is currently active. Is set using a QueryActivation query.

		public System.Nullable<bool> Active { 
		    get {
               return ManagementObject["Active"] as bool?;
            }
            set {
               ManagementObject["Active"] = value;
            }
        }

    	//Event property: InstanceName
        //Type: System.String
        //Description: The unique instance identifier for the iSCSI InitiatorInstance for which the event occured.

		public string InstanceName { 
		    get {
               return ManagementObject["InstanceName"] as string;
            }
            set {
               ManagementObject["InstanceName"] = value;
            }
        }

    	//Event property: PortalInfoCount
        //Type: System.UInt32
        //Description: :Provides the count of portals returned.

		public System.Nullable<uint> PortalInfoCount { 
		    get {
               return ManagementObject["PortalInfoCount"] as uint?;
            }
            set {
               ManagementObject["PortalInfoCount"] = value;
            }
        }

    	//Event property: PortalInformation
        //Type: System.Object[]
        //Description: :Provides the actual list of portals in the iSCSI Initiator.

		public  object[] PortalInformation { 
		    get {
               return ManagementObject["PortalInformation"] as object[];
            }
            set {
               ManagementObject["PortalInformation"] = value;
            }
        }

        public MSiSCSI_PortalInfoClass(System.Management.ManagementObject obj)
        	{
            ManagementObject = obj;
        	}

        public static IList<MSiSCSI_PortalInfoClass> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
          {
            var result = new List<MSiSCSI_PortalInfoClass>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string filterString = "";
            if (!string.IsNullOrEmpty(filter)){
               filterString = " where " + filter;
            }
            var query = new ObjectQuery("select * from " + "MSiSCSI_PortalInfoClass" + filterString);
            var searcher = new ManagementObjectSearcher(scope, query);
            
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new MSiSCSI_PortalInfoClass(obj));
            }
            return result;
          }

    }

}
