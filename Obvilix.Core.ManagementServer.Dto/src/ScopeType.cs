/*
 * Kinds of scope; with no explicit numbers, values follow declaration order from 0.
 */
namespace Obvilix.Core.ManagementServer.Dto
{
    public enum ScopeType
    {
        AllowAll,
        RunAction,
        Regex,
        ActiveDirectory,
        ConfigMgr
    }
}
