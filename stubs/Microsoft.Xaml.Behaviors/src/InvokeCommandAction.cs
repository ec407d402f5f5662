// Stand-in for Microsoft.Xaml.Behaviors.Wpf: the action that runs a command, as Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups's XAML uses it
// (<i:InvokeCommandAction Command="{Binding ...}" CommandParameter="{Binding SelectedItems, ElementName=...}"/>).
// It runs Command with CommandParameter when the command can run.
using System.Windows;
using System.Windows.Input;

namespace Microsoft.Xaml.Behaviors
{
    public class InvokeCommandAction : TriggerAction
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            nameof(Command), typeof(ICommand), typeof(InvokeCommandAction));

        public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register(
            nameof(CommandParameter), typeof(object), typeof(InvokeCommandAction));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        protected override void Invoke(object parameter)
        {
            var command = Command;
            var commandParameter = CommandParameter;
            if (command != null && command.CanExecute(commandParameter))
            {
                command.Execute(commandParameter);
            }
        }

        protected override Freezable CreateInstanceCore() => new InvokeCommandAction();
    }
}
