using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.Navi
{
    /// <summary>
    /// ナビのメニューアイテムボタンの基底クラス
    /// </summary>
    /// <remarks>
    /// クリック時に親ウィンドウへ送るアクション文字列を保持する。
    /// </remarks>
    public class BaseNaviItemButton : Button
    {
        /// <summary>
        /// ActionMessage の依存プロパティ
        /// </summary>
        public static readonly DependencyProperty ActionMessageProperty =
            DependencyProperty.Register(
                nameof(ActionMessage),
                typeof(string),
                typeof(BaseNaviItemButton),
                new FrameworkPropertyMetadata(null));

        /// <summary>
        /// クリック時に親ウィンドウへ送るアクション文字列
        /// </summary>
        public string ActionMessage
        {
            get => (string)GetValue(ActionMessageProperty);
            set => SetValue(ActionMessageProperty, value);
        }
    }
}
