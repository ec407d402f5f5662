using System;
using System.Collections.ObjectModel;
using System.Windows;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.ConfigMgr;
using Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.General;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure;

/// <summary>
/// View model for the outer container of the configuration window.
/// </summary>
public interface IConfigurePluginViewModel
{
    /// <summary>
    /// Collection of configuration pages in order they are rendered in the left hand pane of the configuration window.
    /// </summary>
    public ObservableCollection<IObvilixConfigurationPage<IObvilixConfigurationViewModel>> ConfigurationPages { get; }

    /// <summary>
    /// What to show in the right hand pane.
    /// </summary>
    public FrameworkElement RenderedContent { get; set; }

    /// <summary>
    /// Which page is currently selected in the left hand pane.
    /// </summary>
    public IObvilixConfigurationPage<IObvilixConfigurationViewModel> SelectedConfigurationPage { get; set; }

    /// <summary>Occurs when a request to close occurs, such as the concluding steps of a wizard or dialog.</summary>
    event EventHandler RequestClose;
}
