using System;
using System.Windows.Input;

namespace Obvilix.Core.Common.Reactive;

/// <summary>
/// Represents a command that can be executed by a UI component, typically defined in a ViewModel.
/// </summary>
public class RelayCommand : ICommand
{
    private readonly Func<bool>? _canExecute;
    private readonly Action _execute;

    /// <inheritdoc cref="RelayCommand"/>
    public RelayCommand(Action execute)
    {
        _execute = execute;
    }

    /// <inheritdoc cref="RelayCommand(Action)"/>
    public RelayCommand(Action execute, Func<bool>? canExecute)
    {
        _execute = execute;
        _canExecute = canExecute;
    }

    /// <inheritdoc cref="ICommand.CanExecuteChanged"/>
    public event EventHandler? CanExecuteChanged;

    /// <inheritdoc cref="ICommand.CanExecute"/>
    public bool CanExecute(object? parameter)
    {
        return _canExecute?.Invoke() ?? true;
    }

    /// <inheritdoc cref="ICommand.Execute"/>
    public void Execute(object? parameter)
    {
        if (CanExecute(parameter))
            _execute?.Invoke();
    }

    /// <summary>
    /// Allows MVVM frameworks to notify the command for re-evaluation of the <see cref="CanExecute"/> method
    /// </summary>
    public void NotifyCanExecuteChanged()
    {
        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}

/// <summary>
/// Typed version of the <see cref="RelayCommand"/> class that allows defining a generic parameter type.
/// </summary>
/// <typeparam name="T">Parameter type to pass to execute/canExecute methods</typeparam>
public class RelayCommand<T> : ICommand
{
    private readonly Func<T, bool>? _canExecute;
    private readonly Action<T> _execute;

    /// <inheritdoc cref="RelayCommand{T}"/>
    public RelayCommand(Action<T> execute)
    {
        _execute = execute;
    }

    /// <inheritdoc cref="RelayCommand{T}"/>
    public RelayCommand(Action<T> execute, Func<T, bool>? canExecute)
    {
        _execute = execute;
        _canExecute = canExecute;
    }

    /// <inheritdoc cref="ICommand.CanExecuteChanged"/>
    public event EventHandler? CanExecuteChanged;

    /// <inheritdoc cref="ICommand.CanExecute"/>
    public bool CanExecute(object? parameter)
    {
        if (_canExecute == null)
        {
            return true;
        }

        if (parameter == null)
        {
            return false;
        }

        T? tParameter;
        if (parameter is T param)
        {
            tParameter = param;
        }
        else
        {
            return false;
        }

        return _canExecute(tParameter);
    }

    /// <inheritdoc cref="ICommand.Execute"/>
    public void Execute(object? parameter)
    {
        if (parameter == null)
        {
            return;
        }

        T? tParameter;
        if (parameter is T param)
        {
            tParameter = param;
        }
        else
        {
            return;
        }

        if (CanExecute(parameter))
            _execute?.Invoke(tParameter);
    }

    /// <summary>
    /// Allows MVVM frameworks to notify the command for re-evaluation of the <see cref="CanExecute"/> method.
    /// </summary>
    public void NotifyCanExecuteChanged()
    {
        CanExecuteChanged?.Invoke(this, EventArgs.Empty);
    }
}
