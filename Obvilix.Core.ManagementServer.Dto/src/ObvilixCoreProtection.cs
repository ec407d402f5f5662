/*
 * Declares three empty marker attributes; without AttributeUsage, each can be applied to any
 * target.
 */
namespace Obvilix.Core.ManagementServer.Dto
{
    public class ConfigMgrAttribute : System.Attribute
    {
    }

    public class ActiveDirectoryAttribute : System.Attribute
    {
    }

    public class AzureActiveDirectoryAttribute : System.Attribute
    {
    }
}
