using System;
using System.Windows.Input;

namespace Obtato.VoucherViewer.UI.ViewModel
{
    /// <summary>
    /// 引数付きの処理を実行するコマンド (常に実行可能)
    /// </summary>
    /// <typeparam name="T">コマンドパラメーターの型</typeparam>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> execute;

        public DelegateCommand(Action<T> execute)
        {
            this.execute = execute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            this.execute((T)parameter);
        }
    }
}
