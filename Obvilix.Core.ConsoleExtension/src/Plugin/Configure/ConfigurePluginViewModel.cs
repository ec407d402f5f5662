using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.Common.Reactive;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure;

/// <summary>
/// The configuration window: the registered pages (standalone-only pages only in the companion program) and the
/// control of the selected page with its view model.
/// </summary>
internal class ConfigurePluginViewModel : ObservableObject, IConfigurePluginViewModel
{
    private readonly IServiceProvider _serviceProvider;
    private FrameworkElement _renderedContent;
    private IObvilixConfigurationPage<IObvilixConfigurationViewModel> _selectedConfigurationPage;

    public ConfigurePluginViewModel(IEnumerable<IObvilixConfigurationPage<IObvilixConfigurationViewModel>> pages, IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
        var standalone = string.Equals(Assembly.GetEntryAssembly()?.GetName().Name, "Obvilix.ConsoleExtension", StringComparison.OrdinalIgnoreCase);
        ConfigurationPages = new ObservableCollection<IObvilixConfigurationPage<IObvilixConfigurationViewModel>>(
            pages.Where(page => !page.Hide && (standalone || !page.StandaloneOnly)));
        SelectedConfigurationPage = ConfigurationPages.FirstOrDefault();
    }

    public event EventHandler RequestClose;

    public ObservableCollection<IObvilixConfigurationPage<IObvilixConfigurationViewModel>> ConfigurationPages { get; }

    public FrameworkElement RenderedContent { get => _renderedContent; set => SetProperty(ref _renderedContent, value); }

    public IObvilixConfigurationPage<IObvilixConfigurationViewModel> SelectedConfigurationPage
    {
        get => _selectedConfigurationPage;
        set
        {
            SetProperty(ref _selectedConfigurationPage, value);
            RenderedContent = value == null ? null : CreateControl(value);
        }
    }

    public void Close() => RequestClose?.Invoke(this, EventArgs.Empty);

    private FrameworkElement CreateControl(IObvilixConfigurationPage<IObvilixConfigurationViewModel> page)
    {
        var control = (FrameworkElement)Activator.CreateInstance(page.ControlType);
        control.DataContext ??= ActivatorUtilities.CreateInstance(_serviceProvider, page.ViewModelImplType);
        return control;
    }
}
