using System;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure;

/// <summary>
/// Obvilix configuration page object, where you define which window pages show up in the configuration window.
/// </summary>
/// <typeparam name="TViewModelInterface">ViewModel interface to resolve.</typeparam>
public interface IObvilixConfigurationPage<TViewModelInterface> where TViewModelInterface : class, IObvilixConfigurationViewModel
{
    /// <summary>
    /// Type of control to be rendered when this page is selected in the plugin configuration window.
    /// </summary>
    Type ControlType { get; }

    /// <summary>
    /// Name to be displayed for this page in the plugin configuration window.
    /// </summary>
    string DisplayName { get; }

    /// <summary>
    /// Should this page only be shown in the standalone configuration tool.
    /// </summary>
    bool StandaloneOnly { get; }

    /// <summary>
    /// Don't show page in the configuration window.
    /// </summary>
    bool Hide { get; }

    /// <summary>
    /// Type of the viemodel implementation for this page in the plugin configuration window.
    /// </summary>
    Type ViewModelImplType { get; }

    /// <summary>
    /// Type of the viewmodel interface for the viewmodel implementation.
    /// </summary>
    Type ViewModelInterfaceType { get; }
}
