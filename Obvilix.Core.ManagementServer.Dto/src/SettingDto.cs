/*
 * A plugin-scoped setting: its name and string value.
 */
namespace Obvilix.Core.ManagementServer.Dto
{
    public class SettingDto
    {
        public string Plugin { get; set; }
        public string Name { get; set; }
        public string Value { get; set; } 
    }
}
