/*
 * The page shown inside MNGuide. It builds its view model from the edition grade, reports its
 * title area for drag hit-testing, and resizes itself to the size NaviAction reports for the
 * parent. Its buttons, links and the Esc key become command strings sent to the parent handle
 * through NaviAction. Tab and Shift+Tab move focus to fixed first and last elements.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Obtato.Kyuyo.WPF.Controls.Models;
using Obtato.CommonApp.Navi;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// MNGuideWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MNGuideWindow : Page
    {
        private IntPtr _parent;

        /// <summary>
        /// The rectangle starts at the page's top-left corner and takes the title element's
        /// rendered size, so a 600×40 title gives Rect(0,0,600,40). MNGuide tests a page-local
        /// mouse point against it, so it covers the title when the title sits at that corner.
        /// </summary>
        public Rect CaptionRect
        {
            get { return new Rect(0, 0, title.ActualWidth, title.ActualHeight); }
        }

        public MNGuideWindow(IntPtr parent, int grade)
        {
            InitializeComponent();

            // Every NaviAction call below addresses the parent window through this handle.
            this._parent = parent;

            // grade is the edition value passed through unchanged from the host's CreateControl.
            this.DataContext = new MNGuideWindowModel(grade);

            StartButton.Focus();
        }


        #region メソッド


        /// <summary>
        /// ウィンドウサイズを変更する
        /// </summary>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void SizeChange()
        {
            // The returned Point carries the width in X and the height in Y, as the assignments
            // below read it.
            Point pnt = new Point();

            // Sub画面のサイズを取得
            pnt = NaviAction.GetWindowSize(this._parent, this);

            NMGuideWindow.Height = pnt.Y;
            NMGuideWindow.Width = pnt.X;
        }

        #endregion

        #region EventHander

        /// <summary>
        /// 動的リンクのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント送信パラメータ</param>
        private void OpenBrower_Click(object sender, RoutedEventArgs e)
        {
            // Opens a fixed web page through NaviAction, passing the parent handle.
            NaviAction.ShowURL(this._parent, "http://www.vendor.example/ist/payroll/mynumber.html");
        }

        /// <summary>
        /// ヘルプ621を表示するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント送信パラメータ</param>
        private void OpenHelp621_Click(object sender, RoutedEventArgs e)
        {
            // 621番のヘルプを開く
            NaviAction.SendToParent(this._parent, "OpenHelp_621");
        }


        /// <summary>
        /// マイナンバーナビ画面を再度表示するイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント送信パラメータ</param>
        private void OpenMNNavi_Click(object sender, RoutedEventArgs e)
        {
            // Like the other click handlers, this does nothing itself beyond sending a command
            // string to the parent handle.
            NaviAction.SendToParent(this._parent, "OpenWindow_MNNavi");  
        }

        /// <summary>
        /// ウィンドウを閉じるイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント送信パラメータ</param>
        private void CloseWindow_Click(object sender, RoutedEventArgs e)
        {
            // 親に対して終了通知
            NaviAction.SendToParent(this._parent, "Close_Close");
        }

        /// <summary>
        /// ウィンドウを閉じるイベントハンドラ（以後表示しない）
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント送信パラメータ</param>
        private void CloseWindowNotRedisplay_Click(object sender, RoutedEventArgs e)
        {
            //次回起動以後は、このメッセージを表示しない
            NaviAction.SendToParent(this._parent, "Close_CloseNotRedisplay"); 
        }

        /// <summary>
        /// EscキーでModalを解除するためのハンドラ
        /// </summary>
        private void KeyDownEventEsc(object sender, KeyEventArgs e)
        {
            // Esc sends the same "Close_Close" command as the close button, so the parent sees
            // both close paths alike.
            if (e.Key == Key.Escape)
            {
                // 親に対して終了通知
                NaviAction.SendToParent(this._parent, "Close_Close");
            }
        }

        private void ToFirstFocus(object sender, KeyEventArgs e)
        {
            // Only the key is checked and not the modifiers, so Shift+Tab also reaches this
            // branch.
            if (e.Key == Key.Tab)
            {
                this.OpenWebHyperlink.Focus();
            }
        }

        private void ToLastFocus(object sender, KeyEventArgs e)
        {
            // The Shift state is read from the current keyboard state rather than from the event
            // arguments.
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0
                && e.Key == Key.Tab)
            {
                // CloseDialogButton serves as the last focus stop, matching OpenWebHyperlink as
                // the first.
                this.CloseDialogButton.Focus();
            }
        }
        #endregion

    }
}
