/*
 * Adapts delegates to ICommand: Execute calls the stored action and CanExecute the optional
 * predicate. CanExecuteChanged fires only when RaiseCanExecuteChanged is called, so callers must
 * raise it after the predicate's inputs change.
 */
using System;
using System.Windows.Input;

namespace FenviRex.Wpf.Extensions.Base
{
    /// <summary>
    /// ICommand comes from System.dll, so this command needs no WPF assembly.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute, Predicate<object> canExecute = null)
        {
            // A null action throws here at construction, not at the first Execute.
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
