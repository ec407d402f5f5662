using System.Threading.Tasks;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Node;

/// <summary>
/// Console plugins must implement this interface to provide an FrameworkElement that is
/// set as the console view (right panel).
/// </summary>
public interface IConsoleNode
{
    /// <summary>
    /// Returns an element that should render inside the root console node.
    /// </summary>
    /// <param name="smsProvider">Provider name that the SCCM Console is connected to.</param>
    /// <param name="siteCode">Site code that the SCCM Console is connected to.</param>
    /// <returns></returns>
    Task<FrameworkElement> GetView(string smsProvider, string siteCode);
}
