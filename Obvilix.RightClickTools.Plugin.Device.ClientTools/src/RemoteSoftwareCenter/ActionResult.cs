/*
 * Plain data holder pairing a computer name with an item's name and id.
 */
namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter
{
    public class ActionResult
    {
        public string ComputerName { get; set; }
        public string ItemName { get; set; }
        public string ItemId { get; set; }

    }
}
