using System.Windows;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// 種類ごとのメッセージボックスを表示します。オーナーウィンドウがあればその上に出します。
    /// </summary>
    public class DialogService
    {
        private readonly Window owner;

        public DialogService(Window owner)
        {
            this.owner = owner;
        }

        public MessageBoxResult Stop(string msg)
        {
            return Show(msg, MessageBoxButton.OK, MessageBoxImage.Stop, MessageBoxResult.OK);
        }

        public MessageBoxResult StopYesNo(string msg, MessageBoxResult defaultButton)
        {
            return Show(msg, MessageBoxButton.YesNo, MessageBoxImage.Stop, defaultButton);
        }

        public MessageBoxResult Warn(string msg)
        {
            return Show(msg, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
        }

        public MessageBoxResult WarnYesNo(string msg, MessageBoxResult defaultButton)
        {
            return Show(msg, MessageBoxButton.YesNo, MessageBoxImage.Warning, defaultButton);
        }

        public MessageBoxResult InfoYesNoCancel(string msg, MessageBoxResult defaultButton)
        {
            return Show(msg, MessageBoxButton.YesNoCancel, MessageBoxImage.Information, defaultButton);
        }

        public MessageBoxResult Info(string msg)
        {
            return Show(msg, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
        }

        public MessageBoxResult InfoYesNo(string msg, MessageBoxResult defaultButton)
        {
            return Show(msg, MessageBoxButton.YesNo, MessageBoxImage.Information, defaultButton);
        }

        private MessageBoxResult Show(string msg, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultButton)
        {
            if (owner == null)
            {
                return MessageBox.Show(msg, MessageCaption.Singleton.Caption, button, image, defaultButton);
            }
            return MessageBox.Show(owner, msg, MessageCaption.Singleton.Caption, button, image, defaultButton);
        }
    }
}
