/*
 * Queries MSNdis_EnumerateReceiveQueues objects from Root\WMI and lets a caller run the
 * WmiEnumReceiveQueues method on one of them. GetInstances supplies the wrappers.
 * WmiEnumReceiveQueues hands the ManagementObject inside each wrapper argument to WMI as a method
 * input, runs the method on this instance, and wraps the embedded object it gets back in a new
 * MSNdis_ReceiveQueueInfoArray.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_EnumerateReceiveQueues
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_EnumerateReceiveQueues
    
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
        
	        // Property exposed from MSNdis_EnumerateReceiveQueues
    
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
        
	      
        public MSNdis_EnumerateReceiveQueues(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_EnumerateReceiveQueues
        /// </summary>
        public static IList<MSNdis_EnumerateReceiveQueues> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_EnumerateReceiveQueues>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var strQuery = @"select * from MSNdis_EnumerateReceiveQueues";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim after where, so it must be a WQL condition; for
                // example, the filter Active = TRUE gives select * from
                // MSNdis_EnumerateReceiveQueues where Active = TRUE.
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new root.wmi.MSNdis_EnumerateReceiveQueues(obj));
            }

            return result;
        }
        
	public root.wmi.MSNdis_ReceiveQueueInfoArray WmiEnumReceiveQueues(root.wmi.MSNdis_WmiMethodHeader Header, root.wmi.MSNdis_ReceiveQueueInfoArray ReceiveQueueInfoArray) {
		// GetMethodParameters returns an object shaped for this method's inputs; a null wrapper
		// argument is sent as a null parameter rather than rejected.
		ManagementBaseObject __inParams = this.ManagementObject.GetMethodParameters("WmiEnumReceiveQueues");
		__inParams["Header"] = Header == null ? null : Header.ManagementObject;
		__inParams["ReceiveQueueInfoArray"] = ReceiveQueueInfoArray == null ? null : ReceiveQueueInfoArray.ManagementObject;
		ManagementBaseObject __result = this.ManagementObject.InvokeMethod("WmiEnumReceiveQueues", __inParams, null);
		// The result is read from the output parameter named ReceiveQueueInfoArray; if that value
		// is absent or is not an embedded object, the as cast gives null and the method returns
		// null.
		ManagementBaseObject __embedded = __result[@"ReceiveQueueInfoArray"] as ManagementBaseObject;
		// A new wrapper is returned rather than the argument passed in, and the namespace path
		// given to ToInstance is always the local \\.\Root\WMI, whichever machine the instance
		// came from.
		return __embedded == null ? null : new root.wmi.MSNdis_ReceiveQueueInfoArray(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", __embedded));
	}
      
      
    }
}
