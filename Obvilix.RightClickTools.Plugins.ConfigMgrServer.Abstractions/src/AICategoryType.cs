/*
 * Names three kinds of grouping, Category, Family and Tag, numbered 0 to 2 by default.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    public enum AICategoryType
    {
        Category,
        Family,
        Tag
    }
}
