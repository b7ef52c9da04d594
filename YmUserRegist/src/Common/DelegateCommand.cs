/*
 * Wraps a typed action and an optional typed predicate as a WPF ICommand. The typed CanExecute and
 * Execute call the delegates directly, while the explicit ICommand members cast the object
 * parameter to T, substituting default(T) for null when T is a value type. CanExecuteChanged
 * subscribers are attached to CommandManager.RequerySuggested, so WPF decides when to re-query
 * rather than the command raising the event itself.
 */
using System;
using System.Windows.Input;

namespace Obtato.UserRegistration.Common
{
    /// <summary>
    /// DellegateCommandクラス
    /// </summary>
    /// <typeparam name="T">パラメータの型</typeparam>
    public sealed class DelegateCommand<T>:ICommand
    {
        /// <summary>
        /// コマンド本体
        /// </summary>
        private readonly Action<T> execute = null;
        /// <summary>
        /// 判定用関数
        /// </summary>
        private readonly Func<T, bool> canExecute = null;

        /// <summary>
        /// Without a predicate the command is always executable, through a lambda that returns true
        /// for every parameter.
        /// </summary>
        public DelegateCommand(Action<T> execute):this(execute, p=>true)
        {
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="execute">処理本体</param>
        /// <param name="canExecute">判定本体</param>
        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            this.execute = execute;
            this.canExecute = canExecute;

        }
        /// <summary>
        /// 実行可能かどうか
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public bool CanExecute(T parameter)
        {
            return canExecute(parameter);
        }
        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="parameter"></param>
        public void Execute(T parameter)
        {
            execute(parameter);
        }

        /// <summary>
        /// 判定が変わるイベントを指示するメソッド
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                CommandManager.RequerySuggested += value;
            }
            remove
            {
                CommandManager.RequerySuggested -= value;
            }
        }

        bool ICommand.CanExecute(object parameter)
        {
            // A null argument cannot be cast to a value type, so e.g. a DelegateCommand<int> bound
            // with no parameter is checked with 0; for reference types null is cast and passed
            // through as is.
            if(parameter==null && typeof(T).IsValueType)
            {
                return CanExecute(default(T));
            }
            return CanExecute((T) parameter);
        }

        void ICommand.Execute(object parameter)
        {
            if (parameter == null && typeof(T).IsValueType)
            {
                Execute(default(T));
                return;
            }
            Execute((T)parameter);
        }
    }
}
