/*
 * Describes the state of one agent module. Its defaults mark it not applicable, successful and
 * invalidly licensed until the fields are set.
 */
using System;

namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    /// <summary>
    /// Unlike the record types, it does not derive from EI_T, so it has no __exists field.
    /// </summary>
    public class EI_Module
    {
        public static readonly string[] __keys = { "Module" };
        public string Module;
        public string Enabled;
        public string Error;
        public DateTime EILastRunDate;
        public string ERLastUser;
        public string EIVersion;
        public string License;
        public string LogFileLocation;

        /// <summary>
        /// Copies the user, version and log path from Logger at construction. Build it after
        /// Logger.Initialize, or CurrentUser and LogFile are still null.
        /// </summary>
        public EI_Module()
        {
            Module = WmiGlobals.strNotAvailable;
            Enabled = WmiGlobals.strNotApplicable;
            Error = WmiGlobals.strSuccess;
            EILastRunDate = WmiGlobals.dateNotAvailable;
            ERLastUser = Logger.CurrentUser;
            EIVersion = Logger.Version;
            License = WmiGlobals.strInvalid;
            LogFileLocation = Logger.LogFile;
        }
    }
}
