/*
 * Row data for one directory group, holding its name, a folder derived from its DN, and an
 * optional parent DN.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups
{
    public class ActiveDirectoryGroup
    {
        public string Name { get; set; }

        public string Folder { get; set; }

        public string ParentGroup { get; set; }

        public string DistinguishedName { get; set; }
    }
}
