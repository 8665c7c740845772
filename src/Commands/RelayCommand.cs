/*
 * Wraps a parameterless action as a WPF command that can always run. Execute ignores its parameter
 * and does nothing when no action was given.
 */
using System;
using System.Windows.Input;

namespace Demo.Commands
{
    public class RelayCommand : ICommand
    {
        private Action commandTask;
      
        public RelayCommand(Action workToDo)
        {
            this.commandTask = workToDo;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            commandTask?.Invoke();
        }
    }

}
