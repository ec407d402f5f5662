// Stand-in for the ConfigMgr console's AdminUI.ViewCommon namespace. Obvilix.Core.ConsoleExtension imports it (ConsoleNodeController) but uses
// nothing from it; this internal type only keeps the namespace.
namespace AdminUI.ViewCommon
{
    internal static class NamespaceMarker
    {
    }
}
