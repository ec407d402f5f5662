namespace Obvilix.Odyssey.Dto.ActiveDirectory
{
    /// <summary>
    /// A directory member (an AD object or a local account) as a rule refers to it.
    /// </summary>
    public interface IMember
    {
        int? Id { get; }
        string Name { get; }
        string ActiveDirectoryIdentifier { get; }
    }
}
