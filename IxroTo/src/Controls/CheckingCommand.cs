using System;
using System.Windows.Input;

namespace Obtato.IxroTo.Controls
{
    /// <summary>
    /// 一覧のチェックボックスの操作を検証するコマンドです。CanExecute の引数はチェック後の値 (bool) で、
    /// 検証のコールバックにはそれとコマンドのパラメーターを渡します。
    /// </summary>
    public class CheckingCommand : ICommand
    {
        private readonly Func<bool, object, bool> validation;
        private readonly object parameter;

        public CheckingCommand(Func<bool, object, bool> validation, object parameter)
        {
            this.validation = validation;
            this.parameter = parameter;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object checkingExpected)
        {
            return this.validation == null || this.validation((bool)checkingExpected, this.parameter);
        }

        /// <summary>チェックの変更はバインディングで行うため、ここでは何もしません。</summary>
        public void Execute(object checkingExpected)
        {
        }

        /// <summary>検証の結果が変わったことを通知します。</summary>
        public void RaiseCanExecuteChanged()
        {
            var handler = this.CanExecuteChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
