/*
 * Hosts the personal-type closing and tax filing navigator panel, and binds it to a new view model
 * that stores the parent window handle. Button clicks send each button's own action message to
 * that parent window. The host shows or hides buttons by name through ShowImage, enables or
 * disables them through EnableUpdate, and picks the consumption-tax filing action with
 * SetKazeiType. The constructor must run first, because every other member reads the view model it
 * creates.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.Navi;
using Obtato.CommonApp.Navi.Controls;
using Obtato.CommonApp.Navi.ViewModels;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    /// <summary>
    /// KessanShinkokuKojinControl.xaml の相互作用ロジック
    /// </summary>
    /// <remarks>
    /// 会計ナビゲータの決算申告（個人タイプ）画面に表示するコントロール
    /// </remarks>
    [ComVisible(false)]
    public partial class KessanShinkokuKojinControl : System.Windows.Controls.UserControl
    {
        /// <summary>The _view model.  </summary>
        private KessanShinkokuHojinViewModel _viewModel = null;

        /// <summary>
        /// 初期化および Addin 親ウィンドウ情報の セットを行います。
        /// </summary>
        /// <param name="parent">親ウィンドウのハンドル</param>
        public KessanShinkokuKojinControl(IntPtr parent)
        {
            InitializeComponent();

            // The view model becomes the DataContext, so bindings in the markup read its
            // properties, including the consumption-tax action that SetKazeiType later replaces.
            this._viewModel = new KessanShinkokuHojinViewModel();
            this.DataContext = _viewModel;

            // The handle is kept on the view model, and the click handler reads it back from there
            // to address the parent window.
            this._viewModel.parentWnd = parent;
        }

        /// <summary>
        /// 各画像クリックした場合、対応画面が開きます。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント データ</param>
        private void KessanShinkokuKojinControl_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //親ウィンドウにClickイベント通知
            BaseNaviItemButton item = sender as BaseNaviItemButton; 
            // Every button wired to this handler arrives here, and the message text comes from the
            // clicked button itself, so one handler serves all of them.
            NaviAction.SendToParent(_viewModel.parentWnd, item.ActionMessage);
        }
        /// <summary>
        /// 表示か非表示を切り替えるメソッドです。
        /// </summary>
        /// <param name="controlname">コントロール名</param>
        /// <param name="visible">表示か非表示か</param>
        public void ShowImage(string controlname, bool visible)
        {
            // A false flag gives Hidden rather than Collapsed, so a hidden button keeps its layout
            // space and the remaining buttons do not shift.
            System.Windows.Visibility vi;
            if (visible == true)
            {
                vi = System.Windows.Visibility.Visible;
            }
            else
            {
                vi = System.Windows.Visibility.Hidden;
            }
            // Names are matched exactly and case-sensitively, and an unknown name or null matches
            // no branch and changes nothing. SHINKOKU toggles a whole group rather than a single
            // button.
            if (controlname == "KESSAN_BI")
            {
                //青色一般
                this.KessanKojin_AoIppanShinkoku.Visibility = vi;
            }
            else if (controlname == "KESSAN_BF")
            {
                //青色不動産
                this.KessanKojin_AoFudosanShinkoku.Visibility = vi;
            }
            else if (controlname == "KESSAN_BN")
            {
                //青色農業
                this.KessanKojin_AoNougyoShinKoku.Visibility = vi;
            }
            else if (controlname == "KESSAN_WI")
            {
                //白色一般
                this.KessanKojin_ShiroIppanShinkoku.Visibility = vi;
            }
            else if (controlname == "KESSAN_WF")
            {
                //白色不動産
                this.KessanKojin_ShiroFudosanShinkoku.Visibility = vi;
            }
            else if (controlname == "SHINKOKU")
            {
                //決算申告資料作成
                this.KessanKojin_Shinkoku_group.Visibility = vi;
            }
            else if (controlname == "SHOHIZEISHINKOKU")
            {
                //消費税申告書
                this.KessanKojin_ShohizeiShnkoku.Visibility = vi;
            }
        }

        /// <summary>
        /// 更新可能か更新不可能かを切り替えるメソッドです。
        /// </summary>
        /// <param name="controlName">コントロール名</param>
        /// <param name="enable">更新可能か更新不可能か</param>
        public void EnableUpdate(string controlName, bool enable)
        {
            // The accepted names differ from ShowImage. KESSAN_KAKUTEISHINKOKUB works only here,
            // while SHINKOKU and SHOHIZEISHINKOKU have no effect here, and an unmatched name
            // changes nothing.
            if (controlName == "KESSAN_BI")
            {
                this.KessanKojin_AoIppanShinkoku.IsEnabled = enable;
            }
            else if (controlName == "KESSAN_BF")
            {
                this.KessanKojin_AoFudosanShinkoku.IsEnabled = enable;
            }
            else if (controlName == "KESSAN_BN")
            {
                this.KessanKojin_AoNougyoShinKoku.IsEnabled = enable;
            }
            else if (controlName == "KESSAN_WI")
            {
                this.KessanKojin_ShiroIppanShinkoku.IsEnabled = enable;
            }
            else if (controlName == "KESSAN_WF")
            {
                this.KessanKojin_ShiroFudosanShinkoku.IsEnabled = enable;
            }
            else if (controlName == "KESSAN_KAKUTEISHINKOKUB")
            {
                this.KessanKojin_ShotokuzeiShinkoku.IsEnabled = enable;
            }
        }


        /// <summary>
        /// 消費税確定申告書種類の設定を行います。
        /// </summary>
        /// <param name="kazeiType">1:本則課税 2:簡易課税</param>
        public void SetKazeiType(int kazeiType)
        {
            // Only 1 selects the standard-rule form. A value of 2, or any other value such as 0,
            // falls through to the simplified form.
            if (kazeiType == 1)
            {
                _viewModel.ShohizeiShnkokuAction = "ZeimuShohi.ShohiZeiAddIn\\OpenShinkoku_honsoku";
            }
            else
            {
                _viewModel.ShohizeiShnkokuAction = "ZeimuShohi.ShohiZeiAddIn\\OpenShinkoku_kani";
            }
        }

    }
}
