/*
 * Implements ICommand by passing Execute to a required action and CanExecute to an optional
 * predicate. Handlers added to CanExecuteChanged are registered with
 * CommandManager.RequerySuggested and also with a private delegate, which UpdateStatus fires on
 * demand.
 */
using System;
using System.Windows.Input;

namespace ConnectSharpClient
{
    public class RelayCommand : ICommand
    {
        readonly Action<object> _execute;
        readonly Predicate<object> _canExecute;
        EventHandler _canExecuteChanged;

        public RelayCommand(Action<object> execute)
            : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // A missing action is rejected at construction, so Execute never has to test for it.
            if (execute == null)
                throw new ArgumentNullException("execute");

            _execute = execute;
            _canExecute = canExecute;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // With no predicate, the command is always enabled.
            return _canExecute == null ? true : _canExecute(parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            add
            {
                _canExecuteChanged += value;
                // Each handler goes into both lists, and remove takes it out of both.
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                _canExecuteChanged -= value;
                CommandManager.RequerySuggested -= value;
            }
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        public void UpdateStatus()
        {
            // Fires only the private list, not RequerySuggested.
            if (_canExecuteChanged != null)
                _canExecuteChanged(this, EventArgs.Empty);
        }
    }
}
