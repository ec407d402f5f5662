using System;
using System.Management;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
    public class CIM_SerialInterface
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Values of <VALUE>0</VALUE> and <VALUE>1</VALUE> 
        /// (indicating that general access to the device is <VALUE>Enabled</VALUE> or <VALUE>Disabled</VALUE>, respectively) 
        /// are deprecated.
        /// </summary>
        public uint? AccessState
        {
            get { return this.ManagementObject["AccessState"] as uint?; }
            set { this.ManagementObject["AccessState"] = value; }
        }

        /// <summary>
        /// Reference to the device.
        /// </summary>
        public string Antecedent
        {
            get { return this.ManagementObject["Antecedent"] as string; }
            set { this.ManagementObject["Antecedent"] = value; }
        }

        /// <summary>
        /// Reference to the Logical Device that is connected to the <PROPERTY>Antecedent</PROPERTY> LogicalDevice.
        /// </summary>
        public string Dependent
        {
            get { return this.ManagementObject["Dependent"] as string; }
            set { this.ManagementObject["Dependent"] = value; }
        }

        /// <summary>
        /// Settings for the flow control bits.The values are bit significant fields -- there can be several flow controls selected:
        /// <UL>
        /// <LI>0 = (RTS/CTS not selected) and (DTR/DSR not selected) and (XON/XOFF not selected) </LI>
        /// <LI>4 = (RTS/CTS selected) and (DTR/DSR not selected) and (XON/XOFF not selected) </LI>
        /// <LI>8 = (RTS/CTS not selected) and (DTR/DSR selected) and (XON/XOFF not selected) </LI>
        /// <LI>12 = (RTS/CTS selected) and (DTR/DSR selected) and (XON/XOFF not selected) </LI>
        /// <LI>1 = (RTS/CTS not selected) and (DTR/DSR not selected) and (XON/XOFF selected) </LI>
        /// <LI>5 = (RTS/CTS selected) and (DTR/DSR not selected) and (XON/XOFF selected) </LI>
        /// <LI>9 = (RTS/CTS not selected) and (DTR/DSR selected) and (XON/XOFF selected) </LI>
        /// <LI>13 = (RTS/CTS selected) and (DTR/DSR selected) and (XON/XOFF selected) </LI>
        /// </UL>
        /// </summary>
        public uint? FlowControlInfo
        {
            get { return this.ManagementObject["FlowControlInfo"] as uint?; }
            set { this.ManagementObject["FlowControlInfo"] = value; }
        }

        /// <summary>
        /// Negotiated width of the interface in bits per second.
        /// </summary>
        public uint? NegotiatedDataWidth
        {
            get { return this.ManagementObject["NegotiatedDataWidth"] as uint?; }
            set { this.ManagementObject["NegotiatedDataWidth"] = value; }
        }

        /// <summary>
        /// Negotiated speed that the interface is using for data transmission, in bits per second. <p>Negotiated speed refers to the bandwidth drawn from a controller by a logical device or one of its components, such as an interface or a core.</p>
        /// </summary>
        public ulong? NegotiatedSpeed
        {
            get { return this.ManagementObject["NegotiatedSpeed"] as ulong?; }
            set { this.ManagementObject["NegotiatedSpeed"] = value; }
        }

        /// <summary>
        /// Number of times that the logical device has been reset manually.
        /// </summary>
        public uint? NumberOfHardResets
        {
            get { return this.ManagementObject["NumberOfHardResets"] as uint?; }
            set { this.ManagementObject["NumberOfHardResets"] = value; }
        }

        /// <summary>
        /// Number of times that the logical device has been reset by shutting down all power; saving the configuration 
        /// in memory; powering up; and restoring the configuration. This does not include a reset triggered by starting 
        /// a system. 
        /// </summary>
        public uint? NumberOfSoftResets
        {
            get { return this.ManagementObject["NumberOfSoftResets"] as uint?; }
            set { this.ManagementObject["NumberOfSoftResets"] = value; }
        }

        /// <summary>
        /// Current number of stop bits that are being used for every character that is transmitted.
        /// <UL>
        /// <LI>1 = one stop bits </LI>
        /// <LI>1 = 1.5 stop bits </LI>
        /// <LI>2 = two stop bits </LI>
        /// </UL>
        /// </summary>
        public uint? NumberOfStopBits
        {
            get { return this.ManagementObject["NumberOfStopBits"] as uint?; }
            set { this.ManagementObject["NumberOfStopBits"] = value; }
        }

        /// <summary>
        /// Specifies the parity that is used for every character that is transmitted.
        /// <UL>
        /// <LI>1 = even parity </LI>
        /// <LI>2 = odd parity </LI>
        /// <LI>3 = mark parity</LI>
        /// <LI>This character's parity bit is always equal to the mark (1) </LI>
        /// <LI>4 = space parity</LI>
        /// <LI>This character's parity bit is always equal to the space (0) </LI>
        /// </UL>
        /// </summary>
        public uint? ParityInfo
        {
            get { return this.ManagementObject["ParityInfo"] as uint?; }
            set { this.ManagementObject["ParityInfo"] = value; }
        }

        public CIM_SerialInterface(ManagementObject obj) { ManagementObject = obj; }

        public static IList<CIM_SerialInterface> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<CIM_SerialInterface> deviceConnectionList = new List<CIM_SerialInterface>();

            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();

            string queryString = "select * from CIM_SerialInterface";
            if (!string.IsNullOrEmpty(filter)) { queryString += " where " + filter; }

            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                deviceConnectionList.Add(new CIM_SerialInterface(queryObj));
            }

            return deviceConnectionList;
        }

    }
}
