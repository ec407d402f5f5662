namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public interface IPrincipalTypeADActions
{
    string ObjectClass { get; }
    string ObjectType { get; }
}
