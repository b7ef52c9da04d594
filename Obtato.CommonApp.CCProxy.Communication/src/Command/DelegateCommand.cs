/*
 * Adapts two delegates to WPF's ICommand: Execute and CanExecute pass their parameter on to the
 * stored delegates, so a binding calls back into whatever lambdas the owner supplied.
 */
using System;
using System.Windows.Input;

namespace Obtato.CommonApp.CCProxy.Communication.Command
{
    public class DelegateCommand : ICommand
    {
        private Func<object, bool> canExecute;

        private Action<object> execute;

        /// <summary>
        /// With only an action given, the command reports itself as executable for every parameter.
        /// </summary>
        public DelegateCommand(Action<object> execute)
            : this(execute, o => true)
        {
        }

        public DelegateCommand(Action<object> execute, Func<object, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return this.canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            this.execute(parameter);
        }
    }
}
