using System.Windows;
using Obtato.IxroTo.BizLogic;
using Obtato.IxroTo.Properties;

namespace Obtato.YmActivate.Wizard.Utility
{
    /// <summary>
    /// ライセンス認証管理の見出しを付けたメッセージボックスを表示します。
    /// </summary>
    public static class DialogService
    {
        public static void ShowErrorMessageBox(string message)
        {
            SuspendableMessageBox.Show(message, Resources.ActivateCaption, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        public static void ShowWarningMessageBox(string message)
        {
            SuspendableMessageBox.Show(message, Resources.ActivateCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
