/*
 * Abstract base for the WPF pages of the UI: each page built on it swallows the refresh, back and
 * forward navigation commands and must report a result type, whether it needs a close button, and
 * a screen ID.
 */
using System.Windows.Controls;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using System.Windows.Input;
using System.Windows;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI
{
    /// <summary>
    /// 画面の基底クラス
    /// </summary>
    public abstract class BasePage : Page
    {
        /// <summary>
        /// Binding a handler to each command marks it handled at the page, so keys such as F5 or
        /// Alt+Left never reach the hosting navigation service.
        /// </summary>
        public BasePage()
        {
            //コマンドによるページ遷移を抑止
            this.CommandBindings.Add(new CommandBinding(NavigationCommands.Refresh, DoNothing));
            this.CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseBack, DoNothing));
            this.CommandBindings.Add(new CommandBinding(NavigationCommands.BrowseForward, DoNothing));
        }

        /// <summary>
        /// 何もしない
        /// </summary>
        private void DoNothing(object sender, ExecutedRoutedEventArgs e)
        {
        }
        /// <summary>
        /// ResultTypeを返す
        /// （キャンセルを処理中断として返すのも加味する）
        /// </summary>
        /// <returns></returns>
        public abstract ResultType ResultCode();
        /// <summary>
        /// 閉じるボタンが必要な画面かを返します
        /// </summary>
        /// <returns></returns>
        public abstract bool IsCloseButton();
        /// <summary>
        /// 画面ID
        /// </summary>
        /// <returns></returns>
        public abstract string DisplayID { get; }
    }
}
