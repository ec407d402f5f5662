/*
 * Gathers shared names, WMI paths and mutable lookup collections for computer-level data. The
 * readonly paths are built from WmiGlobals values when the class is first used.
 */
using System.Collections.Generic;
using System.IO;

namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public static class ComputerUtils
    {
        #region CONSTANTS
        public static readonly string NamespaceName = "ObvilixAgent_Computer";
        /// <summary>
        /// Path.Combine inserts the platform directory separator unless the root already ends with
        /// one, then appends ObvilixAgent_Computer.
        /// </summary>
        public static readonly string NamespacePath = Path.Combine(WmiGlobals.ObvilixRootNamespacePath, NamespaceName);
        public static readonly string EIClass = "EI";
        public static readonly string ConfigMgrNamespacePath = Path.Combine(WmiGlobals.cimv2Scope, EIClass);
        public static readonly string WellKnownUsersRegName = "WellKnownUsers";
        public static readonly string WellKnownGroupsRegName = "WellKnownGroups";
        /// <summary>
        /// Public, static and mutable, so any caller can change them. Both lists and the dictionary
        /// below start empty.
        /// </summary>
        public static List<string> WellKnownUserAccounts = new List<string>();
        public static List<string> WellKnownGroupAccounts = new List<string>();
        public static readonly string DockingStationFileName = "Docking Station Detection.xml";
        public static System.Collections.Generic.Dictionary<EndpointInsightsModuleType, bool> modulesConfigCheck = new Dictionary<EndpointInsightsModuleType, bool>();
        #endregion
    }
}
