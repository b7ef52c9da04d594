/*
 * Sets up the funds navigator panel, binding a new view model that holds the parent window handle
 * and forwarding each clicked button's action message to that parent. InitShikinguriControl then
 * hides buttons according to entity type and grade. It never sets anything back to Visible, so a
 * button keeps its current visibility unless one of its rules hides it.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.CommonApp.Navi;
using Obtato.CommonApp.Navi.Controls;
using Obtato.Kaikei.Navi.ViewModels;

namespace Obtato.Kaikei.Navi.Controls
{
    /// <summary>
    /// ShikinguriControl.xaml の相互作用ロジック
    /// </summary>
    /// <remarks>
    /// 資金繰り画面に表示するコントロール
    /// </remarks>
    [ComVisible(false)]
    public partial class ShikinguriControl : System.Windows.Controls.UserControl
    {
        /// <summary>The _view model.  </summary>
        private ShikinguriViewModel _viewModel = null;

        /// <summary>
        /// 初期化および Addin 親ウィンドウ情報の セットを行います。
        /// </summary>
        /// <param name="parent">親ウィンドウのハンドル</param>
        public ShikinguriControl(IntPtr parent)
        {
            InitializeComponent();

            // The view model is the binding source and also carries the parent handle that the
            // click handler uses.
            this._viewModel = new ShikinguriViewModel();
            this.DataContext = _viewModel;

            this._viewModel.parentWnd = parent;
        }

        /// <summary>
        /// 各画像クリックした場合、対応画面が開きます。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント データ</param>
        private void ShikinguriControl_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //親ウィンドウにClickイベント通知
            BaseNaviItemButton item = sender as BaseNaviItemButton;
            // The sender is taken to be the clicked navigator button, and its action message is
            // passed to the parent unchanged.
            NaviAction.SendToParent(_viewModel.parentWnd, item.ActionMessage);
        }

        /// <summary>
        /// 資金ナビゲータ画面初期表示のメソッドです。
        /// </summary>
        /// <param name="isHojin">個人法人区分　1:法人、2:個人</param>
        /// <param name="grade">会計スタンダード区分</param>
        public void InitShikinguriControl(int isHojin, KAIKEIGRADE grade)
        {
            // Only 1 means corporate, so 2 and any other value take the individual branch.
            // Corporate at STD grade and every individual lose the three cash-flow buttons.
            if (isHojin == 1)
            {
                //法人の場合
                if (grade == KAIKEIGRADE.STD)
                {
                    this.Shikin_CashFlowKeisansho.Visibility = System.Windows.Visibility.Hidden;
                    this.Shikin_CashFlowHikaku.Visibility = System.Windows.Visibility.Hidden;
                    this.Shikin_CashFlowSettei.Visibility = System.Windows.Visibility.Hidden;
                }
            }
            else
            {
                //個人の場合
                this.Shikin_CashFlowKeisansho.Visibility = System.Windows.Visibility.Hidden;
                this.Shikin_CashFlowHikaku.Visibility = System.Windows.Visibility.Hidden;
                this.Shikin_CashFlowSettei.Visibility = System.Windows.Visibility.Hidden;
            }
            // This check runs regardless of entity type. For example, isHojin 2 with STD hides all
            // seven buttons, while isHojin 1 with a grade other than STD hides none.
            if (grade == KAIKEIGRADE.STD)
            {
                //スタンダードの場合
                this.Shikin_MitsumoriShikinguri.Visibility = System.Windows.Visibility.Hidden;
                this.Shikin_JissekiShikinguri.Visibility = System.Windows.Visibility.Hidden;
                this.Shikin_JissekiTaihihyo.Visibility = System.Windows.Visibility.Hidden;
                this.Shikin_ShikinguriSettei.Visibility = System.Windows.Visibility.Hidden;
            }
        }
    }
}
