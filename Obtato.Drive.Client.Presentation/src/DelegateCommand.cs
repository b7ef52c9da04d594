/*
 * Wraps a parameterless action and a predicate as a WPF ICommand so a view model can bind controls
 * to plain methods. Both ICommand members ignore the command parameter and forward to the public
 * CanExecute and Execute, and the predicate defaults to always true.
 */
using System;
using System.Windows.Input;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// ICommandインターフェイスの簡易実装を提供
    /// </summary>
    public class DelegateCommand : ICommand
    {
        /// <summary>
        /// 実行する処理
        /// </summary>
        private readonly Action execute;

        /// <summary>
        /// 実行可能性
        /// </summary>
        private readonly Func<Boolean> canExecute;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="execute">実行する処理</param>
        public DelegateCommand(Action execute)
            : this(execute, () => true)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="execute">実行する処理</param>
        /// <param name="canExecute">実行可能性</param>
        public DelegateCommand(Action execute, Func<Boolean> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <summary>
        /// 実行可否
        /// </summary>
        public Boolean CanExecute()
        {
            // The predicate runs on every call, so the answer follows whatever state it reads at
            // that moment; nothing is cached between queries.
            return this.canExecute();
        }

        /// <summary>
        /// 実行する処理
        /// </summary>
        public void Execute()
        {
            this.execute();
        }

        /// <summary>
        /// CanExecuteChangedイベント
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Handlers go to CommandManager.RequerySuggested rather than to an event raised here,
            // so WPF re-asks CanExecute whenever it requeries commands, such as after input or
            // focus changes.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Explicit implementation: WPF passes the binding's CommandParameter here, and it is
        /// discarded.
        /// </summary>
        Boolean ICommand.CanExecute(Object parameter)
        {
            return CanExecute();
        }

        void ICommand.Execute(Object parameter)
        {
            Execute();
        }
    }
}
