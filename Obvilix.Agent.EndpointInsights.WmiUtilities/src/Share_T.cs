/*
 * Holds shared folders and their permission entries. System is imported for
 * Environment.MachineName, which supplies the default trustee domain.
 */
using System;

namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class Share_T : EI_T
    {
        public static readonly string[] __keys = { "Name" };
        public string Caption;
        public string Name;
        public string Path;
        public string Type;

        public Share_T() : base()
        {
            Caption = WmiGlobals.strNotAvailable;
            Name = WmiGlobals.strNotAvailable;
            Path = WmiGlobals.strNotAvailable;
            Type = WmiGlobals.strNotAvailable;
        }
    }

    public class SharePerm_T : EI_T
    {
        public static readonly string[] __keys = { "TrusteeDomain", "ShareName", "TrusteeName" };
        public string Access;
        public string Allowed;
        public string TrusteeDomain;
        public string ShareName;
        public string TrusteeName;

        public SharePerm_T() : base()
        {
            // Allowed starts as the string "False". Access, share and trustee names start as the
            // placeholder.
            Allowed = false.ToString();
            // Unlike the other fields, the trustee domain defaults to this computer's name, so an
            // entry never given a domain carries the local machine name.
            TrusteeDomain = Environment.MachineName;
            ShareName = WmiGlobals.strNotAvailable;
            TrusteeName = WmiGlobals.strNotAvailable;
            Access = WmiGlobals.strNotAvailable;
        }
    }
}
