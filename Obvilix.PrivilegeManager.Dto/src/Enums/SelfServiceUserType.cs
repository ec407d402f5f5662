namespace Obvilix.PrivilegeManager.Dto.Enums
{
    public enum SelfServiceUserType
    {
        Everyone = 1,
        DomainUserOrGroup = 2
    }
}
