using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure;

/// <summary>
/// Interface that all obvilix configuration windows should follow.
/// </summary>
public interface IObvilixConfigurationViewModel
{
    /// <summary>
    /// A command that is run when a save action occurs.
    /// </summary>
    ICommand? Save { get; }

    /// <summary>
    /// Indicates whether there are unsaved changes to configuration values.
    /// </summary>
    bool UnsavedChanges { get; }
    
    /// <summary>
    /// indicates whether the view model is currently performing an async action.
    /// </summary>
    bool Executing { get; }
}
