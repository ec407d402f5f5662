using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi {

    //Event Description:
    //    This is entry type of class error log. Each log entry is associated with an error. Upon 
    //    class driver detects a particular error, it will update the corresponding fields of the log entry.
    //    Class driver reports errorMapped, errorRetried, srb, and senseData fields. Port driver is required to report all other fields.



    public class MSStorageDriver_ClassErrorLogEntry { 
        public System.Management.ManagementObject ManagementObject { get; set; }

    	//Event property: errorPaging
        //Type: System.Boolean
        //Description: Protype declaration:<br>
        //    BOOLEAN errorPaging;<br>
        //    <br>
        //    Description:<br>
        //    Set to 1 if the error happens during paging or crashdump operations, or 0 otherwise.

		public System.Nullable<bool> errorPaging { 
		    get {
               return ManagementObject["errorPaging"] as bool?;
            }
            set {
               ManagementObject["errorPaging"] = value;
            }
        }

    	//Event property: errorReserved
        //Type: System.Byte
        //Description: Protype declaration:<br>
        //    UCHAR errorReserved[7];<br>
        //    <br>
        //    Description:<br>
        //    Reserved for future use. Driver should set this field to 0.

		public System.Nullable<byte> errorReserved { 
		    get {
               return ManagementObject["errorReserved"] as byte?;
            }
            set {
               ManagementObject["errorReserved"] = value;
            }
        }

    	//Event property: errorRetried
        //Type: System.Boolean
        //Description: Protype declaration:<br>
        //    BOOLEAN errorRetried;<br>
        //    <br>
        //    Description:<br>
        //    Set to1 if the driver has tried the Srb maximum retry times, or 0 otherwise.

		public System.Nullable<bool> errorRetried { 
		    get {
               return ManagementObject["errorRetried"] as bool?;
            }
            set {
               ManagementObject["errorRetried"] = value;
            }
        }

    	//Event property: errorUnhandled
        //Type: System.Boolean
        //Description: Protype declaration:<br>
        //    BOOLEAN errorUnhandled;<br>
        //    <br>
        //    Description:<br>
        //    Set to 1 if the class driver does not know what action to take after retrying, or 0 otherwise.

		public System.Nullable<bool> errorUnhandled { 
		    get {
               return ManagementObject["errorUnhandled"] as bool?;
            }
            set {
               ManagementObject["errorUnhandled"] = value;
            }
        }

    	//Event property: eventTime
        //Type: System.DateTime
        //Description: Protype declaration:<br>
        //    LARGE_INTEGER eventTime;<br>
        //    <br>
        //    Description:<br>
        //    Event timestamp. This fields contains the system timestamp when the error happens. 
        //    The field is initialized by class driver upon receiving an error.

		public System.Nullable<System.DateTime> eventTime { 
		    get {
               if(ManagementObject["eventTime"] == null) return null;
               return ManagementDateTimeConverter.ToDateTime(ManagementObject["eventTime"] as string);
            }
            set {
               ManagementObject["eventTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }

    	//Event property: portNumber
        //Type: System.UInt32
        //Description: Protype declaration:<br>
        //    ULONG portNumber;<br>
        //    <br>
        //    Description:<br>
        //    SCSI/Storage port number for this event.

		public System.Nullable<uint> portNumber { 
		    get {
               return ManagementObject["portNumber"] as uint?;
            }
            set {
               ManagementObject["portNumber"] = value;
            }
        }

    	//Event property: reserved
        //Type: System.Byte[]
        //Description: Protype declaration:<br>
        //    UCHAR Reserved[PAD_CALC(sizeof(ULONG), sizeof(PVOID))];<br>
        //    <br>
        //    Description:<br>
        //    Padding to ensure the following field is pointer-size aligned.

		public  System.Nullable<byte>[] reserved { 
		    get {
               return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["reserved"]);
            }
            set {
               ManagementObject["reserved"] = value;
            }
        }

    	//Event property: senseData
        //Type: System.Object
        //Description: Protype declaration:<br>
        //    SENSE_DATA* senseData;<br>
        //    <br>
        //    Description:<br>
        //    SCSI SENSE_DATA pointer. For pass through commands, the field is set to NULL by port driver prior to calling SCSI 
        //    port completion routine. Otherwise, the field contains a pointer to autosense data for SCSI request sent to port 
        //    driver.<br>
        //    <br>
        //    Please note that senseData is only available on x64. It is NULL in x86.<br>

		public object senseData { 
		    get {
               return ManagementObject["senseData"];
            }
            set {
               ManagementObject["senseData"] = value;
            }
        }

    	//Event property: srb
        //Type: System.Object
        //Description: Protype declaration:<br>
        //    SCSI_REQUEST_BLOCK* srb;<br>
        //    <br>
        //    Description:<br>
        //    SCSI_REQUEST_BLOCK pointer for the SCSI request sent to port driver. For pass through command, the class driver 
        //    update the field prior to calling SCSI port I/O constrol routine. In addition, the class driver guarantees that 
        //    no IoCompletion routine is registered. The request must be completed by calling IoCompleteRequest after SCSI port 
        //    I/O control routine returns.<br>
        //    <br>
        //    Please note that srb is only available on x64. It is NULL in x86.<br>

		public object srb { 
		    get {
               return ManagementObject["srb"];
            }
            set {
               ManagementObject["srb"] = value;
            }
        }

    	//Event property: tickCount
        //Type: System.UInt64
        //Description: Protype declaration:<br>
        //    ULONG64 tickCount;<br>
        //    <br>
        //    Description:<br>
        //    The value of hardware system timer at the time driver completes I/O. Note that this is platform dependent and 
        //    the value changes during hibernation and sleep.

		public System.Nullable<ulong> tickCount { 
		    get {
               return ManagementObject["tickCount"] as ulong?;
            }
            set {
               ManagementObject["tickCount"] = value;
            }
        }

        public MSStorageDriver_ClassErrorLogEntry(System.Management.ManagementObject obj)
        	{
            ManagementObject = obj;
        	}

        public static IList<MSStorageDriver_ClassErrorLogEntry> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
          {
            var result = new List<MSStorageDriver_ClassErrorLogEntry>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string filterString = "";
            if (!string.IsNullOrEmpty(filter)){
               filterString = " where " + filter;
            }
            var query = new ObjectQuery("select * from " + "MSStorageDriver_ClassErrorLogEntry" + filterString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new MSStorageDriver_ClassErrorLogEntry(obj));
                    }
                }
            }
            return result;
          }

    }

}
