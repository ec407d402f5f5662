/*
 * Queries MSNdis_QueryReceiveFilterParameters objects from Root\WMI and runs the
 * WmiQueryReceiveFilterParameters method on one of them. GetInstances supplies the wrappers. The
 * method call sends a header wrapper and a parameters wrapper as inputs and returns the
 * ReceiveFilterParameters output as a new MSNdis_ReceiveFilterParameters built over the embedded
 * object WMI returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_QueryReceiveFilterParameters
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_QueryReceiveFilterParameters
    
        public	System.Nullable<bool> Active
        {
            get
            {
                return ManagementObject["Active"] as System.Nullable<bool>;
                
            }
            set
            {
               ManagementObject["Active"] = value;
            }
        }
        
	        // Property exposed from MSNdis_QueryReceiveFilterParameters
    
        public	string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
                
            }
            set
            {
               ManagementObject["InstanceName"] = value;
            }
        }
        
	      
        public MSNdis_QueryReceiveFilterParameters(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_QueryReceiveFilterParameters
        /// </summary>
        public static IList<MSNdis_QueryReceiveFilterParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_QueryReceiveFilterParameters>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var strQuery = @"select * from MSNdis_QueryReceiveFilterParameters";
            if (!string.IsNullOrEmpty(filter))
            {
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new root.wmi.MSNdis_QueryReceiveFilterParameters(obj));
            }

            return result;
        }
        
	public root.wmi.MSNdis_ReceiveFilterParameters WmiQueryReceiveFilterParameters(root.wmi.MSNdis_WmiMethodHeader Header, root.wmi.MSNdis_ReceiveFilterParameters ReceiveFilterParameters) {
		// The input object comes from the method definition of this instance's class; each wrapper
		// argument contributes its ManagementObject, and a null argument becomes a null parameter.
		ManagementBaseObject __inParams = this.ManagementObject.GetMethodParameters("WmiQueryReceiveFilterParameters");
		__inParams["Header"] = Header == null ? null : Header.ManagementObject;
		__inParams["ReceiveFilterParameters"] = ReceiveFilterParameters == null ? null : ReceiveFilterParameters.ManagementObject;
		// InvokeMethod runs the method on this instance with no extra options, and the output
		// parameters come back in __result.
		ManagementBaseObject __result = this.ManagementObject.InvokeMethod("WmiQueryReceiveFilterParameters", __inParams, null);
		// If the output parameter is absent or not an embedded object, the as cast gives null and
		// the method returns null rather than throwing.
		ManagementBaseObject __embedded = __result[@"ReceiveFilterParameters"] as ManagementBaseObject;
		// The embedded object is passed to ToInstance with the local path \\.\Root\WMI, and the
		// wrapper returned is new rather than the argument passed in.
		return __embedded == null ? null : new root.wmi.MSNdis_ReceiveFilterParameters(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", __embedded));
	}
      
      
    }
}
