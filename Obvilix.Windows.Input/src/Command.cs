using System.Windows.Input;

namespace Obvilix.Windows.Input
{
    /// <summary>
    /// An <see cref="ICommand"/> that runs a delegate; <see cref="CanExecute"/> switches it on and off.
    /// </summary>
    public class Command : ICommand
    {
        private readonly Action<object> _execute;
        private bool _canExecute;

        public Command(Action execute, bool canExecute = true)
            : this(_ => execute(), canExecute)
        {
        }

        public Command(Action<object> execute, bool canExecute = true)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute
        {
            get => _canExecute;
            set
            {
                if (_canExecute == value)
                    return;
                _canExecute = value;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        bool ICommand.CanExecute(object parameter) => _canExecute;

        public void Execute(object parameter)
        {
            if (_canExecute)
                _execute(parameter);
        }
    }
}
