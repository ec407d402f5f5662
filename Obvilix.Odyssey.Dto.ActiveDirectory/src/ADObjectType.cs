namespace Obvilix.Odyssey.Dto.ActiveDirectory
{
    public enum ADObjectType
    {
        Account,
        Computer,
        Device,
        Domain,
        Group,
        OU,
        Object,
        OrganizationUnit,
        UntrustedDomain,
        User
    }
}
