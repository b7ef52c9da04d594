/*
 * Code-behind for a menu bar Grid that reacts to its popup opening and closing. Opening shows
 * configButtonMask, and closing hides it again. On close, it also climbs the visual tree to the
 * nearest Window and forces a layout pass there. FindAncestor performs that climb with a loop that
 * starts at the bar's parent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml.Serialization;

namespace Obtato.MessageCenter.Client.Controls.ConfigMenu
{
    /// <summary>
    /// メインメニュー
    /// </summary>
    public partial class ConfigMenuBar : Grid
    {
        /// <summary>
        /// メインメニュー
        /// </summary>
        public ConfigMenuBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ボタンがクリックされた時に呼ばれます。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// ポップアップメニューがオープンされたときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Popup_Opened(object sender, EventArgs e)
        {
            // 独自のキャンセルボタン用のマスク（ロゴボタン隠し用）を表示します
            configButtonMask.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// ポップアップメニューがクローズしたときに呼ばれます。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Popup_Closed(object sender, EventArgs e)
        {
            // 独自のキャンセルボタン用のマスク（ロゴボタン隠し用）を非表示にします
            configButtonMask.Visibility = Visibility.Hidden;

            // メインウインドウのレイアウトを更新させます
            // Popopの消し方によってはGridがクローズしてもレイアウトが再計算されないため
            Window ancestor = this.FindAncestor<Window>();
            // The result is null when the bar has no Window above it in the visual tree, and then
            // no layout update is made.
            if (ancestor != null)
            {
                // UpdateLayout runs any pending measure and arrange passes at once, instead of
                // leaving them for a later layout pass.
                ancestor.UpdateLayout();
            }
        }

        /// <summary>
        /// コントロールの親のウインドウを取得するためのメソッド
        /// </summary>
        /// <typeparam name="T">画面部品データのタイプ</typeparam>
        /// <returns>親であるDependencyObjectが存在する場合は、DependencyObject。親が存在しない場合は、nullを返却</returns>
        private T FindAncestor<T>() where T : DependencyObject
        {
            T ancestor;
            // The parent is taken before the first type test, so the bar itself is never returned,
            // even if it were a T.
            DependencyObject current = this;
            do
            {
                // When GetParent returns null at the root, the as-cast also gives null and the
                // loop stops, so the method returns null.
                current = System.Windows.Media.VisualTreeHelper.GetParent(current);
                ancestor = current as T;
            }
            while (ancestor == null && current != null);

            return ancestor;
        }
    }
}
