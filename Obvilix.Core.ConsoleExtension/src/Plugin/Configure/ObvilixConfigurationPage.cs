using System;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure;

/// <summary>
/// A page of the configuration window as registered by <c>AddConfigurationPage</c>.
/// </summary>
public class ObvilixConfigurationPage<TViewModelInterface> : IObvilixConfigurationPage<TViewModelInterface>
    where TViewModelInterface : class, IObvilixConfigurationViewModel
{
    public ObvilixConfigurationPage(Type controlType, Type viewModelImplType, string displayName, bool standaloneOnly, bool hide = false)
    {
        ControlType = controlType;
        ViewModelImplType = viewModelImplType;
        DisplayName = displayName;
        StandaloneOnly = standaloneOnly;
        Hide = hide;
    }

    public Type ControlType { get; }

    public string DisplayName { get; }

    public bool StandaloneOnly { get; }

    public bool Hide { get; }

    public Type ViewModelImplType { get; }

    public Type ViewModelInterfaceType => typeof(TViewModelInterface);

    public override string ToString() => DisplayName;
}
