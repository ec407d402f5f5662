namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    /// <summary>
    /// Which message table a status message ID belongs to (SMS_StatusMessage.ModuleName: client, server or provider).
    /// </summary>
    public enum MessageType
    {
        Client,
        Server,
        Provider
    }
}
