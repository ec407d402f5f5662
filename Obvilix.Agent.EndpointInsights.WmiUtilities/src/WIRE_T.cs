/*
 * Holds two small records: a serial number listed in __keys by Tag, and a system SKU listed by
 * InstanceName. Both fields in each start as the placeholder.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class WIRE_SN_T : EI_T
    {
        public static readonly string[] __keys = { "Tag" };
        public string Tag;     // Key
        public string SerialNumber;

        public WIRE_SN_T() : base()
        {
            Tag = WmiGlobals.strNotAvailable;
            SerialNumber = WmiGlobals.strNotAvailable;
        }
    }

    public class WIRE_SKU_T : EI_T
    {
        public static readonly string[] __keys = { "InstanceName" };
        public string InstanceName;     // Key
        public string SystemSKU;

        public WIRE_SKU_T() : base()
        {
            InstanceName = WmiGlobals.strNotAvailable;
            SystemSKU = WmiGlobals.strNotAvailable;
        }
    }
}
