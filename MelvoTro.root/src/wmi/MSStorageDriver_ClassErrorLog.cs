using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi {

    //Event Description:
    //    This event class is dynamically registered by pnp hardware driver class stack 
    //    to hold logs of the most recent I/O errors happened on the device. One instance of this 
    //    event is registered for each device covered by a driver main module. The event instance 
    //    is registered when driver was loaded, and removed when driver main module is unloaded.



    public class MSStorageDriver_ClassErrorLog { 
        public System.Management.ManagementObject ManagementObject { get; set; }

    	//Event property: Active
        //Type: System.Boolean
        //Description: Protype declaration:<br>
        //    BOOLEAN Active;<br>
        //    <br>
        //    Description:<br>
        //    Error log is enabled if Active set to non-zero, or disable otherwise.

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
        //Description: Protype declaration:<br>
        //    string InstanceName;<br>
        //    <br>
        //    Description:<br>
        //    Storage Miniport or SCSI miniport device name from which class driver retrieved the buffer.

		public string InstanceName { 
		    get {
               return ManagementObject["InstanceName"] as string;
            }
            set {
               ManagementObject["InstanceName"] = value;
            }
        }

    	//Event property: logEntries
        //Type: System.Object[]
        //Description: Protype declaration:<br>
        //    CLASS_ERROR_LOG_ENTRY* logEntries;<br>
        //    <br>
        //    Description:<br>
        //    Buffer pointer to an array of CLASS_ERROR_LOG_ENTRY structures which hold logs of most recent I/O errors happened on device.

		public  object[] logEntries { 
		    get {
               return ManagementObject["logEntries"] as object[];
            }
            set {
               ManagementObject["logEntries"] = value;
            }
        }

    	//Event property: numEntries
        //Type: System.UInt32
        //Description: Protype declaration:<br>
        //    ULONG numEntries;<br>
        //    <br>
        //    Description:<br>
        //    Number of entries in the logEntries buffer.

		public System.Nullable<uint> numEntries { 
		    get {
               return ManagementObject["numEntries"] as uint?;
            }
            set {
               ManagementObject["numEntries"] = value;
            }
        }

        public MSStorageDriver_ClassErrorLog(System.Management.ManagementObject obj)
        	{
            ManagementObject = obj;
        	}

        public static IList<MSStorageDriver_ClassErrorLog> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
          {
            var result = new List<MSStorageDriver_ClassErrorLog>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string filterString = "";
            if (!string.IsNullOrEmpty(filter)){
               filterString = " where " + filter;
            }
            var query = new ObjectQuery("select * from " + "MSStorageDriver_ClassErrorLog" + filterString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new MSStorageDriver_ClassErrorLog(obj));
                    }
                }
            }
            return result;
          }

    }

}
