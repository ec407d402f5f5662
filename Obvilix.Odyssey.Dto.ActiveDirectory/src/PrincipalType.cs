namespace Obvilix.Odyssey.Dto.ActiveDirectory
{
    public enum PrincipalType
    {
        User,
        Device,
        Group
    }
}
