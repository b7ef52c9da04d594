using System;
using System.Windows.Input;

namespace Obtato.Drive.Client.Common
{
    /// <summary>
    /// コマンドの基底クラス。API呼び出しも画面のコマンドもこれを継承し、Executeで処理する。
    /// </summary>
    public abstract class CommandBase : ICommand
    {
        /// <summary>実行可否の変更通知</summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// 実行できるか(既定は常に実行可)
        /// </summary>
        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// 実行する
        /// </summary>
        public abstract void Execute(object parameter);

        /// <summary>
        /// 実行可否の変更を通知する
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
