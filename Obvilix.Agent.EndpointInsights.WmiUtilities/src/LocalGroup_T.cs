/*
 * Holds one membership of a user in a local group. __keys lists user name, user domain and group
 * name. Every text field starts as the placeholder, and WellKnownGroup starts as "False".
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{

    public class LocalGroup_T : EI_T
    {
        public static readonly string[] __keys = { "UserName", "UserDomain", "LocalGroupName" };

        public string UserName;
        public string Category;
        public string UserDomain;
        public string LocalGroupName;
        public string Type;
        public string SID;
        public string WellKnownGroup;

        public LocalGroup_T() : base()
        {
            UserName = WmiGlobals.strNotAvailable;
            Category = WmiGlobals.strNotAvailable;
            UserDomain = WmiGlobals.strNotAvailable;
            LocalGroupName = WmiGlobals.strNotAvailable;
            Type = WmiGlobals.strNotAvailable;
            SID = WmiGlobals.strNotAvailable;
            WellKnownGroup = false.ToString();
        }
    }
}
