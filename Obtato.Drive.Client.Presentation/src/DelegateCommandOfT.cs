/*
 * Generic ICommand wrapper that casts the binding's CommandParameter to T and passes it to an
 * action and an optional predicate, which defaults to always true. A null parameter for a value
 * type T becomes default(T), because unboxing null would throw NullReferenceException. For
 * reference types null passes through, and a parameter of another type throws InvalidCastException
 * at the cast. CanExecuteChanged forwards to CommandManager.RequerySuggested, so WPF re-evaluates
 * the predicate whenever it requeries commands.
 */
using System;
using System.Windows.Input;

namespace Obtato.Drive.Client.Presentation
{

    /// <summary>
    /// ICommandインターフェイスの簡易実装を提供
    /// </summary>
    /// <typeparam name="T">パラメータの型</typeparam>
    public sealed class DelegateCommand<T> : ICommand
    {
        /// <summary>
        /// 実行する処理
        /// </summary>
        private readonly Action<T> execute;

        /// <summary>
        /// 実行可能性
        /// </summary>
        private readonly Func<T, Boolean> canExecute;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="execute">実行する処理</param>
        public DelegateCommand(Action<T> execute)
            : this(execute, p => true)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="execute">実行する処理</param>
        /// <param name="canExecute">実行可能性</param>
        public DelegateCommand(Action<T> execute, Func<T, Boolean> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;
        }

        /// <summary>
        /// 実行可否
        /// </summary>
        /// <param name="parameter">対象</param>
        /// <returns>実行可能か</returns>
        public Boolean CanExecute(T parameter)
        {
            // Evaluated afresh with the given parameter on each call; no result is kept.
            return this.canExecute(parameter);
        }

        /// <summary>
        /// 実行する処理
        /// </summary>
        /// <param name="parameter">対象</param>
        public void Execute(T parameter)
        {
            this.execute(parameter);
        }

        /// <summary>
        /// CanExecuteChangedイベント
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Subscribing through RequerySuggested means no code here has to raise the event when
            // the predicate's inputs change.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        Boolean ICommand.CanExecute(Object parameter)
        {
            // Example: T is int and the binding sets no CommandParameter, so parameter is null.
            // CanExecute(0) runs instead of the cast (int)null, which would throw.
            if (parameter == null && typeof(T).IsValueType)
                return CanExecute(default(T));
            else
                return CanExecute((T)parameter);
        }

        void ICommand.Execute(Object parameter)
        {
            // Same null-to-default rule as CanExecute, so a command reported as enabled for a null
            // parameter also executes with that same default value.
            if (parameter == null && typeof(T).IsValueType)
                Execute(default(T));
            else
                Execute((T)parameter);
        }
    }
}
