using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi {

    //Event Description:
    //    ClassDeletion indication signifies that a new class is deleted from the namespace. It is sent after the event occurs.



    public class CIM_ClassDeletion { 
        public System.Management.ManagementObject ManagementObject { get; set; }

    	//Event property: ClassDefinition
        //Type: System.Object
        //Description: ClassDefinition contains the affected Class after the modification has occurred. If deletions are to be reported, then the ClassDefinition property MUST be NULL.

		public object ClassDefinition { 
		    get {
               return ManagementObject["ClassDefinition"];
            }
            set {
               ManagementObject["ClassDefinition"] = value;
            }
        }

    	//Event property: CorrelatedIndications
        //Type: System.String[]
        //Description: When multiple indications are generated based on a single provider event or error, this property can be set to indicate the other Indications.

		public  string[] CorrelatedIndications { 
		    get {
               return ManagementObject["CorrelatedIndications"] as string[];
            }
            set {
               ManagementObject["CorrelatedIndications"] = value;
            }
        }

    	//Event property: IndicationFilterName
        //Type: System.String
        //Description: GeneratingSubscription Indications are delivered to Subscriptions to communicate the changed state of some features of the Managed System, or to communicate marked points in the lifecycle of the Subscription. Indications MUST not contain any instances of the Filter; instead, the GeneratingSubscription property indicates the Filter instance which produced the communicated Indication. Similarly, GeneratingUser identifies the User who created the Subscription.
        //valueof: EnumerateInstances(CIM_IndicationFilter)<<NAME of ROOT\cimv2:CIM_IndicationFilter

		public string IndicationFilterName { 
		    get {
               return ManagementObject["IndicationFilterName"] as string;
            }
            set {
               ManagementObject["IndicationFilterName"] = value;
            }
        }

    	//Event property: IndicationIdentifier
        //Type: System.String
        //Description: An Indiciation has several properties that may be useful to an integrator. One of these is the IndicationIdentifier property, which MUST be set to a unique value for each Indication produced.

		public string IndicationIdentifier { 
		    get {
               return ManagementObject["IndicationIdentifier"] as string;
            }
            set {
               ManagementObject["IndicationIdentifier"] = value;
            }
        }

    	//Event property: IndicationTime
        //Type: System.DateTime
        //Description: The IndicationTime property, timestamping of an Indication can be very important to a correspondent to understand the sequence and timing of events in the system.

		public System.Nullable<System.DateTime> IndicationTime { 
		    get {
               if(ManagementObject["IndicationTime"] == null) return null;
               return ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as string);
            }
            set {
               ManagementObject["IndicationTime"] = value;
            }
        }

    	//Event property: OtherSeverity
        //Type: System.String
        //Description: PerceivedSeverity and OtherSeverity indications are used to give an organization's personnel a sense of the urgency of the event. These properties indicate a severity (such as, critical, major, minor) or urgency (such as, immediate response required). PerceivedSeverity is an enumerated property indicating event urgency, while OtherSeverity is a string property that allows additional levels to be defined either by an organization or by a vendor.
        //valueof: $VALUE_OF_DataType$$Array$$IsProvider:Yes$$Key:No$<<

		public string OtherSeverity { 
		    get {
               return ManagementObject["OtherSeverity"] as string;
            }
            set {
               ManagementObject["OtherSeverity"] = value;
            }
        }

    	//Event property: PerceivedSeverity
        //Type: System.UInt32
        //Description: PerceivedSeverity and OtherSeverity indications are used to give an organization's personnel a sense of the urgency of the event. These properties indicate a severity (such as, critical, major, minor) or urgency (such as, immediate response required). PerceivedSeverity is an enumerated property indicating event urgency, while OtherSeverity is a string property that allows additional levels to be defined either by an organization or by a vendor.
        //valuedescriptions: ['Unknown', 'Other', 'Information', 'Degraded/Warning', 'Minor', 'Major', 'Critical', 'Fatal/NonRecoverable']

		public System.Nullable<uint> PerceivedSeverity { 
		    get {
               return ManagementObject["PerceivedSeverity"] as uint?;
            }
            set {
               ManagementObject["PerceivedSeverity"] = value;
            }
        }

    	//Event property: SequenceContext
        //Type: System.String
        //Description: An Indication may be an atom, or part of one or more sequences of indications. SequenceContext is an opaque string that uniquely identifies a sequence of indications, while SequenceNumber identifies the summary and enables ordering an indication within a sequence.

		public string SequenceContext { 
		    get {
               return ManagementObject["SequenceContext"] as string;
            }
            set {
               ManagementObject["SequenceContext"] = value;
            }
        }

    	//Event property: SequenceNumber
        //Type: System.Int64
        //Description: An Indication may be an atom, or part of one or more sequences of indications. SequenceContext is an opaque string that uniquely identifies a sequence of indications, while SequenceNumber identifies the summary and enables ordering an indication within a sequence.

		public System.Nullable<Int64> SequenceNumber { 
		    get {
               return ManagementObject["SequenceNumber"] as Int64?;
            }
            set {
               ManagementObject["SequenceNumber"] = value;
            }
        }

        public CIM_ClassDeletion(System.Management.ManagementObject obj)
        	{
            ManagementObject = obj;
        	}

        public static IList<CIM_ClassDeletion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
          {
            var result = new List<CIM_ClassDeletion>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string filterString = "";
            if (!string.IsNullOrEmpty(filter)){
               filterString = " where " + filter;
            }
            var query = new ObjectQuery("select * from " + "CIM_ClassDeletion" + filterString);
            var searcher = new ManagementObjectSearcher(scope, query);
            
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new CIM_ClassDeletion(obj));
            }
            return result;
          }

    }

}
