/*
 * Holds one local account, with Domain and Name listed in __keys. Account flags are strings
 * starting as "False", and text fields start as the placeholder.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class LocalUser_T : EI_T
    {
        public static readonly string[] __keys = { "Domain", "Name" };
        public string Caption;
        public string Description;
        public string Disabled;
        public string Domain;
        public string FullName;
        public string Lockout;
        public string Name;
        public string PasswordChangeable;
        public string PasswordExpires;
        /// <summary>
        /// SID starts as the placeholder, so code matching a known SID must treat that value as
        /// unset.
        /// </summary>
        public string SID;
        public string WellKnownUser;

        public LocalUser_T() : base()
        {
            Caption = WmiGlobals.strNotAvailable;
            Description = WmiGlobals.strNotAvailable;
            Disabled = false.ToString();
            Domain = WmiGlobals.strNotAvailable;
            FullName = WmiGlobals.strNotAvailable;
            Lockout = false.ToString();
            Name = WmiGlobals.strNotAvailable;
            PasswordChangeable = false.ToString();
            PasswordExpires = false.ToString();
            SID = WmiGlobals.strNotAvailable;
            WellKnownUser = false.ToString();
        }
    }
}
