// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.AdminConsole): the two extra arguments
// the console passes to a menu action's Execute method. Obvilix.Core.ConsoleExtension only passes them on (IConsoleAction and its
// implementers); their use is described in Obvilix.Core.ConsoleExtension's IConsoleAction comments.
namespace Microsoft.ConfigurationManagement.AdminConsole
{
    /// <summary>Lets an action hand updated data back to the console view.</summary>
    public delegate void PropertyDataUpdated(object data);

    /// <summary>The console's status bar, where an action may show messages.</summary>
    public class Status
    {
    }
}
