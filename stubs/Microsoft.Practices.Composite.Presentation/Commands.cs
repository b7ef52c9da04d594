// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation.Commands): a command that runs
// delegates, and a command that runs several registered commands as one.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Input;

namespace Microsoft.Practices.Composite.Presentation.Commands
{
    /// <summary>
    /// A command that calls an execute delegate and, when given one, a can-execute delegate (without
    /// it the command can always execute).
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _executeMethod;
        private readonly Func<T, bool> _canExecuteMethod;
        private readonly CanExecuteChangedRaiser _raiser = new CanExecuteChangedRaiser();

        public DelegateCommand(Action<T> executeMethod)
            : this(executeMethod, null)
        {
        }

        public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
        {
            if (executeMethod == null)
            {
                throw new ArgumentNullException("executeMethod");
            }
            _executeMethod = executeMethod;
            _canExecuteMethod = canExecuteMethod;
        }

        /// <summary>Raised when the result of CanExecute may have changed.</summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(T parameter)
        {
            return _canExecuteMethod == null || _canExecuteMethod(parameter);
        }

        public void Execute(T parameter)
        {
            _executeMethod(parameter);
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute(parameter == null ? default(T) : (T)parameter);
        }

        void ICommand.Execute(object parameter)
        {
            Execute(parameter == null ? default(T) : (T)parameter);
        }

        /// <summary>Tells the command's users to ask CanExecute again.</summary>
        public void RaiseCanExecuteChanged()
        {
            OnCanExecuteChanged();
        }

        protected virtual void OnCanExecuteChanged()
        {
            _raiser.Raise(this, () => CanExecuteChanged);
        }
    }

    /// <summary>
    /// A command that executes all its registered commands. It can execute when it has at least one
    /// command and every one of them can.
    /// </summary>
    public class CompositeCommand : ICommand
    {
        private readonly List<ICommand> _registeredCommands = new List<ICommand>();
        private readonly CanExecuteChangedRaiser _raiser = new CanExecuteChangedRaiser();
        private readonly EventHandler _onRegisteredCommandCanExecuteChanged;

        public CompositeCommand()
        {
            _onRegisteredCommandCanExecuteChanged = (sender, e) => OnCanExecuteChanged();
        }

        /// <summary>Raised when the result of CanExecute may have changed.</summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>Adds a command; it is executed with the others from then on.</summary>
        public virtual void RegisterCommand(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            if (command == this)
            {
                throw new ArgumentException("A composite command cannot be registered in itself.", "command");
            }
            lock (_registeredCommands)
            {
                _registeredCommands.Add(command);
            }
            command.CanExecuteChanged += _onRegisteredCommandCanExecuteChanged;
            OnCanExecuteChanged();
        }

        public virtual bool CanExecute(object parameter)
        {
            ICommand[] commands;
            lock (_registeredCommands)
            {
                commands = _registeredCommands.ToArray();
            }
            foreach (ICommand command in commands)
            {
                if (!command.CanExecute(parameter))
                {
                    return false;
                }
            }
            return commands.Length > 0;
        }

        public virtual void Execute(object parameter)
        {
            ICommand[] commands;
            lock (_registeredCommands)
            {
                commands = _registeredCommands.ToArray();
            }
            foreach (ICommand command in commands)
            {
                command.Execute(parameter);
            }
        }

        protected virtual void OnCanExecuteChanged()
        {
            _raiser.Raise(this, () => CanExecuteChanged);
        }
    }

    /// <summary>
    /// Raises CanExecuteChanged on the thread that created the command (through its synchronization
    /// context) when raised from another thread, since the command's users are UI elements.
    /// </summary>
    internal sealed class CanExecuteChangedRaiser
    {
        private readonly SynchronizationContext _context = SynchronizationContext.Current;
        private readonly int _threadId = Thread.CurrentThread.ManagedThreadId;

        public void Raise(object sender, Func<EventHandler> getHandlers)
        {
            if (_context != null && Thread.CurrentThread.ManagedThreadId != _threadId)
            {
                _context.Post(state => Invoke(sender, getHandlers()), null);
            }
            else
            {
                Invoke(sender, getHandlers());
            }
        }

        private static void Invoke(object sender, EventHandler handlers)
        {
            if (handlers != null)
            {
                handlers(sender, EventArgs.Empty);
            }
        }
    }
}
