using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_ReceiveQueueParameters
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        // Flags Property
        //
        //Bitmask indicating applicable fields
        //
        //Value	Bit	Description
        //NDIS_RECEIVE_QUEUE_PARAMETERS_QUEUE_GROUP_ID	0x00000001	Queue group ID
        //NDIS_RECEIVE_QUEUE_PARAMETERS_PROCESSOR_AFFINITY	0x00000002	Processor number for receive queue processing
        //NDIS_RECEIVE_QUEUE_PARAMETERS_INTERRUPT_VECTOR	0x00000004	OBSOLETE
        //NDIS_RECEIVE_QUEUE_PARAMETERS_LOOKAHEAD_SIZE	0x00000008	Receive queue's lookahead size to indicate to the NDIS miniport driver
        //NDIS_RECEIVE_QUEUE_PARAMETERS_NUMBER_OF_SUGGESTED_RECEIVE_BUFFERS	0x00000010	Number of suggested receive buffers that NDIS supplies to the NDIS miniport driver
        //NDIS_RECEIVE_QUEUE_PARAMETERS_VM_QUEUE_NAME	0x00000020	NETVSC driver information for vmQueue restore.This flag is set only by the NDIS miniport driver.
        //NDIS_RECEIVE_QUEUE_PARAMETERS_MSIX_TABLE_ENTRY	0x00000040	MSI-X table index for the interrupt of the receive queue.
        public uint? Flags { get => ManagementObject["Flags"] as uint?; set => ManagementObject["Flags"] = value; }
        //  Header Property
        public object Header { get => ManagementObject["Header"]; set => ManagementObject["Header"] = value; }
        //  LookaheadSize Property
        //Size in bytes of the authorized or default receive lookahead buffer on this receive queue.
        public uint? LookaheadSize { get => ManagementObject["LookaheadSize"] as uint?; set => ManagementObject["LookaheadSize"] = value; }
        //  MSIXTableEntry Property
        //MSIX index.
        public uint? MSIXTableEntry { get => ManagementObject["MSIXTableEntry"] as uint?; set => ManagementObject["MSIXTableEntry"] = value; }
        //  NumSuggestedReceiveBuffers Property
        //Number of NB buffers that this receive queue can use to indicate the receive packets.
        public uint? NumSuggestedReceiveBuffers { get => ManagementObject["NumSuggestedReceiveBuffers"] as uint?; set => ManagementObject["NumSuggestedReceiveBuffers"] = value; }
        //  ProcessorAffinity Property
        //Bitmask of the processor numbers on which the DPC can run.
        //A value of 0 indicates that the driver does not specify a fixed affinity.
        //NDIS assigns the DPC for the receive queue to processors that are distributed
        //among all available processors.
        public object ProcessorAffinity { get => ManagementObject["ProcessorAffinity"]; set => ManagementObject["ProcessorAffinity"] = value; }
        //  QueueGroupId Property
        //NDIS receive queue group ID assigned to this receive queue. For the default receive queues and the primary
        //receive queues, NDIS assigns the receive queue group IDs. The high 16 bit is the processor number NDIS
        //assigned to this receive queue and the low 16 bit is the group index, assigned sequentially starting at 0.
        //For the receive queues created from NDIS_RECEIVE_QUEUE_TYPE_L4_TCP_SYNC_QUEUE, NDIS uses the value that core networking driver
        //specifies as the queue group iD.
        public uint? QueueGroupId { get => ManagementObject["QueueGroupId"] as uint?; set => ManagementObject["QueueGroupId"] = value; }
        //  QueueId Property
        //ID that is assigned to the receive queue created from NDIS_RECEIVE_QUEUE_TYPE_L4_TCP_SYNC_QUEUE.
        //This flag is valid only in the core networking driver context.
        public uint? QueueId { get => ManagementObject["QueueId"] as uint?; set => ManagementObject["QueueId"] = value; }
        //  QueueName Property
        //VmQ queue name, which the NDIS miniport driver specifies.
        //The miniport driver sets this value when the miniport driver creates a VMQ
        //and returns this value to allow NDIS to call back and restore the VMQ after the service restarts.
        public object QueueName { get => ManagementObject["QueueName"]; set => ManagementObject["QueueName"] = value; }
        //  QueueType Property
        //Type of receive queue
        //Value	Meaning
        //NDIS_RECEIVE_QUEUE_TYPE_PRIMARY 1	
        //Primary RSS receive queue, as defined by the PrimaryReceiveQueue member of the
        //NDIS_RECEIVE_SCALE_CAPABILITIES structure.
        //NDIS_RECEIVE_QUEUE_TYPE_L4_TCP_SYNC_QUEUE
        //2	Receive queue for L4 TCP synchronous processing in the receiving context.The core network queue allocates this queue and specifies the queue ID.
        public uint? QueueType { get => ManagementObject["QueueType"] as uint?; set => ManagementObject["QueueType"] = value; }
        //  VmName Property
        //VmQ owner name for the restore.
        //The miniport driver sets this value when the miniport driver creates a VMQ and
        //returns this value to allow NDIS to call back and restore the VMQ after the service restarts.
        public object VmName { get => ManagementObject["VmName"]; set => ManagementObject["VmName"] = value; }
        // Constructor.
        public MSNdis_ReceiveQueueParameters(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_ReceiveQueueParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_ReceiveQueueParameters>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_ReceiveQueueParameters" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, q))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                    foreach (System.Management.ManagementObject obj in results)
                        retval.Add(new MSNdis_ReceiveQueueParameters(obj));
            }
            return retval;
        }
    }
}
