/*
 * An ICommand that is always executable and, when run, starts NoPermissionsTestPlugin through the
 * injected plugin executor with a new InputParameters instance.
 */
using System;
using System.Windows.Input;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest
{
    internal class NoPermissionCommand : ICommand
    {
        private readonly IPluginExecutor _pluginExecutor;
        private string _name;

        public event EventHandler CanExecuteChanged;

        public NoPermissionCommand(string name, IPluginExecutor pluginExecutor)
        {
            _name = name;
            _pluginExecutor = pluginExecutor;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // The command parameter is ignored, so every invocation starts the plugin the same
            // way.
            _pluginExecutor.Start<NoPermissionsTestPlugin>(new InputParameters());
        }
    }
}
