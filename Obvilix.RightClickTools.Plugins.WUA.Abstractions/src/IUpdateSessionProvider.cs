/*
 * Hands out a Windows Update Agent UpdateSession on request.
 */
using WUApiLib;

namespace Obvilix.RightClickTools.Plugins.WUA.Abstractions
{
    public interface IUpdateSessionProvider
    {
        UpdateSession GetSession();
    }
}
