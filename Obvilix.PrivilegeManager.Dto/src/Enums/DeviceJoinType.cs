namespace Obvilix.PrivilegeManager.Dto.Enums
{
    public enum DeviceJoinType
    {
        Unknown = 0,
        Workgroup = 1,
        ActiveDirectory = 2, // Hybrid join by Azure AD Connect
        EntraID = 3, // Entra ID join
        Hybrid = 4 // Hybrid & AD join by Microsoft
    }
}
