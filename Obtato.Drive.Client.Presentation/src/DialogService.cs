using System.Linq;
using System.Windows;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// メッセージボックスの表示
    /// 持ち主のウィンドウ(指定がなければアクティブなウィンドウ、なければメインウィンドウ)の上に出す。
    /// </summary>
    public class DialogService
    {
        /// <summary>
        /// メッセージボックスの題名
        /// </summary>
        private const string CAPTION = "サンプルドライブ";

        private readonly Window _window;

        public DialogService(Window window)
        {
            _window = window;
        }

        /// <summary>
        /// 持ち主にするウィンドウ
        /// </summary>
        public Window GetOwnerWindow()
        {
            if (_window != null)
            {
                return _window;
            }

            if (Application.Current == null)
            {
                return null;
            }

            return Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current.MainWindow;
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

        public MessageBoxResult Info(string msg)
        {
            return Show(msg, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK);
        }

        public MessageBoxResult InfoYesNo(string msg, MessageBoxResult defaultButton)
        {
            return Show(msg, MessageBoxButton.YesNo, MessageBoxImage.Information, defaultButton);
        }

        public MessageBoxResult InfoYesNoCancel(string msg, MessageBoxResult defaultButton)
        {
            return Show(msg, MessageBoxButton.YesNoCancel, MessageBoxImage.Information, defaultButton);
        }

        private MessageBoxResult Show(string msg, MessageBoxButton button, MessageBoxImage image, MessageBoxResult defaultButton)
        {
            var owner = GetOwnerWindow();
            if (owner != null && owner.IsLoaded)
            {
                return MessageBox.Show(owner, msg, CAPTION, button, image, defaultButton);
            }
            return MessageBox.Show(msg, CAPTION, button, image, defaultButton);
        }
    }
}
