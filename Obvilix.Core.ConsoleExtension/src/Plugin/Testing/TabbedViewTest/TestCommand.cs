/*
 * An always-executable ICommand that shows the name given to its constructor in a message box.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing.TabbedViewTest
{
    internal class TestCommand : ICommand
    {
        private string _name;

        public event EventHandler CanExecuteChanged;

        public TestCommand(string name)
        {
            _name = name;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // The command parameter is ignored; only the stored name is shown.
            MessageBox.Show(_name);
        }
    }
}
