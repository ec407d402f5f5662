namespace Obvilix.Core.Plugins.Base.Dto
{
    /// <summary>
    /// State of the discovery sync of a service connection.
    /// </summary>
    public enum SyncStatus
    {
        NotApplicable
    }
}
