/*
 * Holds one application record as public fields. The constructor gives every field a value, so
 * none is null after construction. Text fields get the placeholder, the three dates get the
 * placeholder date, and flag-like fields get the string "False".
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class CM12Application_T : EI_T
    {
        /// <summary>
        /// __keys lists Id, IsMachineTarget and Revision, so a flag field is among the key names
        /// along with the two identifiers.
        /// </summary>
        public static readonly string[] __keys = { "Id", "IsMachineTarget", "Revision" };
        public string Id;
        public string InstallState;
        public string IsMachineTarget;
        public string IsPreflightOnly;
        public System.DateTime LastEvalTime;
        public System.DateTime LastInstallTime;
        public string Name;
        public string Publisher;
        public System.DateTime ReleaseDate;
        public string Revision;
        public string SoftwareVersion;
        public System.DateTime StartTime;
        public string UserUIExperience;

        public CM12Application_T() : base()
        {
            Id = WmiGlobals.strNotAvailable;
            InstallState = WmiGlobals.strNotAvailable;
            // Flag-like fields are strings: false.ToString() stores the text "False", not a bool,
            // so callers compare or parse text.
            IsMachineTarget = false.ToString();
            IsPreflightOnly = false.ToString();
            LastEvalTime = WmiGlobals.dateNotAvailable;
            LastInstallTime = WmiGlobals.dateNotAvailable;
            Name = WmiGlobals.strNotAvailable;
            Publisher = WmiGlobals.strNotAvailable;
            ReleaseDate = WmiGlobals.dateNotAvailable;
            Revision = WmiGlobals.strNotAvailable;
            SoftwareVersion = WmiGlobals.strNotAvailable;
            StartTime = WmiGlobals.dateNotAvailable;
            UserUIExperience = false.ToString();
        }
    }
}
