/*
 * Sets up the summary panel of the transaction entry screen, binding a new view model that holds
 * the parent window handle and forwarding each clicked button's action message to that parent.
 * InitShukeiControl hides buttons according to grade and linkage state. EnableUpdate switches two
 * buttons between usable and unusable by name, and the constructor must run before either.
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
    /// ShukeiControl.xaml の相互作用ロジック
    /// </summary>
    /// <remarks>
    /// 取引入力画面で表示する集計に関するコントロール
    /// </remarks>
    [ComVisible(false)]
    public partial class ShukeiControl : System.Windows.Controls.UserControl
    {
        /// <summary>The _view model.  </summary>
        private ShukeiViewModel _viewModel = null;

        /// <summary>
        /// 初期化および Addin 親ウィンドウ情報の セットを行います。
        /// </summary>
        /// <param name="parent">親ウィンドウのハンドル</param>
        public ShukeiControl(IntPtr parent)
        {
            InitializeComponent();

            this._viewModel = new ShukeiViewModel();
            // Bindings in the markup read the view model, and the click handler reads the parent
            // handle stored on it.
            this.DataContext = _viewModel;

            this._viewModel.parentWnd = parent;
        }

        /// <summary>
        /// 各コントロールをクリックした場合、対応画面が開きます。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベント データ</param>
        private void ShukeiControl_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //親ウィンドウにClickイベント通知
            BaseNaviItemButton item = sender as BaseNaviItemButton;
            // One handler serves every button, and the message sent is taken from whichever button
            // raised the click.
            NaviAction.SendToParent(_viewModel.parentWnd, item.ActionMessage);
        }

        /// <summary>
        /// 集計ナビゲータ画面初期表示のメソッドです。
        /// </summary>
        /// <param name="grade">会計スタンダード区分</param>
        /// <param name="isOLRenkei">インダストリーOL連携状態か</param>
        public void InitShukeiControl(KAIKEIGRADE grade, int isOLRenkei)
        {
            // STD hides only the department list, and BLUE also hides the two trend tables and the
            // tax-category trial balance. For example, BLUE with isOLRenkei 0 hides four buttons,
            // while any other grade with isOLRenkei 0 hides nothing.
            if (grade == KAIKEIGRADE.STD)
            {
                //スタンダードの場合
                this.Shukei_BumonList.Visibility = System.Windows.Visibility.Hidden;
            }
            else if (grade == KAIKEIGRADE.BLUE)
            {
                this.Shukei_KanjoSuiihyo.Visibility = System.Windows.Visibility.Hidden;
                this.Shukei_HojoSuiihyo.Visibility = System.Windows.Visibility.Hidden;
                this.Shukei_ZeikubunShisanhyo.Visibility = System.Windows.Visibility.Hidden;
                this.Shukei_BumonList.Visibility = System.Windows.Visibility.Hidden;
            }
            // This separate check hides the department list when isOLRenkei is 1 for every grade,
            // including one that would otherwise keep it.
            if (isOLRenkei == 1)
            {
                this.Shukei_BumonList.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        /// <summary>
        /// 選択したコントロールの更新可能か更新不可能かを切り替えます。
        /// </summary>
        /// <param name="controlName">コントロール名</param>
        /// <param name="enable">更新可能か更新不可能か</param>
        public void EnableUpdate(string controlName, bool enable)
        {
            //消費税集計表
            if (controlName == "SHOHIZEISHUKEI")
            {
                // The two names are tested in separate ifs. Because the names differ, at most one
                // button changes per call, and an unmatched name changes nothing.
                this.Shukei_KamokuShohizeiSyukeihyo.IsEnabled = enable;
            }
            //科目別税区分表
            if (controlName == "KAMOKUBETSUZEIKUBUNE")
            {
                // This is the same button that the BLUE grade hides in InitShukeiControl, and
                // enabling it here does not make it visible again.
                this.Shukei_ZeikubunShisanhyo.IsEnabled = enable;
            }
        }


    }
}
