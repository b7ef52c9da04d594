/*
 * Wraps one Action as a WPF ICommand: CanExecute always returns true, so bound controls stay
 * enabled, and Execute runs the stored action and ignores the command parameter.
 */
using System;
using System.Windows.Input;

namespace Obtato.Kyuyo.WPF.Controls.Command
{
    /// <summary>
    /// 処理を実行するためのコマンドを定義します。
    /// </summary>
    class VariantCommand : ICommand
    {
        Action _action = null;

        public bool CanExecute(object parameter)
        {
            // 常に実行可能
            return true;
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            _action();
        }

        public VariantCommand(Action act)
        {
            _action = act;
        }
    }
}
