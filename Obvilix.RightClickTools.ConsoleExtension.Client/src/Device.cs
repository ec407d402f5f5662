/*
 * Carries the computer name and IP address that the ConfigMgr client extension methods pass as
 * action parameters.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Client
{
    public class Device
    {
        public string ComputerName { get; set; }
        public string IPAddress { get; set; }
    }
}
