/*
 * Defines the common base for the record types, a variant that adds a last-run date, and a network
 * adapter record. Each constructor chains to base(), so every derived record starts with __exists
 * set to false.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class EI_T
    {
        public bool __exists;

        public EI_T()
        {
            __exists = false;
        }
    }

    public class User_EI_T : EI_T
    {
        public System.DateTime EILastRunDate;

        public User_EI_T() : base()
        {
            EILastRunDate = WmiGlobals.dateNotAvailable;
        }
    }

    public class NetworkInterfaceCard_T : EI_T
    {
        /// <summary>
        /// __keys lists both Name and MACAddress for adapter records.
        /// </summary>
        public static readonly string[] __keys = { "Name", "MACAddress" };
        public string Name;
        public string MACAddress;
        public string PowerWakeDeviceInstanceName;
        public string PowerWakeEnable;
        public string PowerWakeActive;
        public string WakeOnMagicPacketOnlyEnable;
        public string WakeOnMagicPacketOnlyActive;

        public NetworkInterfaceCard_T() : base()
        {
            Name = WmiGlobals.strNotAvailable;
            MACAddress = WmiGlobals.strNotAvailable;
            PowerWakeDeviceInstanceName = WmiGlobals.strNotAvailable;
            // The four wake settings start as the string "False", unlike the name fields, which
            // start as the placeholder.
            PowerWakeEnable = false.ToString();
            PowerWakeActive = false.ToString();
            WakeOnMagicPacketOnlyEnable = false.ToString();
            WakeOnMagicPacketOnlyActive = false.ToString();
        }
    }
}
