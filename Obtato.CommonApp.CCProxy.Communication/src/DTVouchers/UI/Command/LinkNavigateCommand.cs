using System;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTVouchers.UI.Command
{
    /// <summary>
    /// ハイパーリンクのURI(コマンドパラメーター)を既定のブラウザーで開きます。
    /// </summary>
    public class LinkNavigateCommand : ICommand
    {
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return parameter != null;
        }

        public void Execute(object parameter)
        {
            var uri = parameter as Uri;
            var target = uri != null ? uri.AbsoluteUri : parameter.ToString();
            new ProcessWrapper().ExecuteDefault(target);
        }
    }
}
