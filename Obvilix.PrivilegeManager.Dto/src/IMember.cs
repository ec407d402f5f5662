namespace Obvilix.PrivilegeManager.Dto
{
    public interface IMember
    {
        int? Id { get; }
        string Name { get; }
        string Identifier { get; }     // Usually the SID or group name
    }
}
