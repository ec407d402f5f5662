namespace Obvilix.PrivilegeManager.Dto
{
    /// <summary>
    /// Name and SID pair that ReportGroup, ReportGroupMember and ReportUser implement.
    /// </summary>
    public interface IPrincipal
    {
        string Name { get; set; }
        string SID { get; set; }
    }
}
