/*
 * Holds the "Url" input-parameter name for ViewReleaseNotes; visible only in this assembly.
 */
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.Plugins.LocalActions.Abstractions
{
    internal class Parameters
    {
        public const string Url = "Url";
    }
}
