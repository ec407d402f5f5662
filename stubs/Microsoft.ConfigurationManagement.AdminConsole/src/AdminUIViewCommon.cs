// Stand-in for the ConfigMgr console's AdminUI.ViewCommon namespace. 085 imports it (ConsoleNodeController) but uses
// nothing from it; this internal type only keeps the namespace.
namespace AdminUI.ViewCommon
{
    internal static class NamespaceMarker
    {
    }
}
