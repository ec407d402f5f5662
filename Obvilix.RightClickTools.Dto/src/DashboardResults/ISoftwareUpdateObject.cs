/*
 * Base contract giving a numeric ID and a name.
 */
namespace Obvilix.RightClickTools.Dto.DashboardResults
{
    public interface ISoftwareUpdateObject
    {
        uint ID { get; set; }
        string Name { get; set; }
    }
}
