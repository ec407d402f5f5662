/*
 * Holds one docking-station record in which every field is a string starting as the placeholder,
 * so no field is null after construction.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class Docking_T : EI_T
    {
        /// <summary>
        /// Only Index is listed in __keys. Name, Model and SerialNumber are not.
        /// </summary>
        public static readonly string[] __keys = { "Index" };
        public string Description;
        public string DetectionMethod;
        public string EIDR;
        public string Index;    // Key
        public string Manufacturer;
        public string Model;
        public string SerialNumber;
        public string Version;
        public string PackageType;
        public string Tag;
        public string Name;

        /// <summary>
        /// Index also starts as the placeholder, so records built without setting it all carry the
        /// same Index value.
        /// </summary>
        public Docking_T() : base()
        {
            Description = WmiGlobals.strNotAvailable;
            DetectionMethod = WmiGlobals.strNotAvailable;
            EIDR = WmiGlobals.strNotAvailable;
            Index = WmiGlobals.strNotAvailable;
            Manufacturer = WmiGlobals.strNotAvailable;
            Model = WmiGlobals.strNotAvailable;
            SerialNumber = WmiGlobals.strNotAvailable;
            Version = WmiGlobals.strNotAvailable;
            PackageType = WmiGlobals.strNotAvailable;
            Tag = WmiGlobals.strNotAvailable;
            Name = WmiGlobals.strNotAvailable;
        }
    }
}
