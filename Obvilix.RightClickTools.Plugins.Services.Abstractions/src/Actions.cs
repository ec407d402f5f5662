/*
 * Holds the action names that the DeviceAction attributes in IServicesPlugin refer to, so each
 * operation's registered name is one shared string.
 */
namespace Obvilix.RightClickTools.Plugins.Services.Abstractions
{
    public static class Actions
    {
        public const string ListServices = "ListServices";
        public const string ChangeStartMode = "ChangeStartMode";
        public const string StopService = "StopService";
        public const string StartService = "StartService";
        public const string RestartService = "RestartService";
        public const string ChangeLogin = "ChangeLogin";
    }
}
