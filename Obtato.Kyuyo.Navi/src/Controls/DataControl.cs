/*
 * Shows the data menu as a WPF user control. The constructor builds a DataViewModel, makes it the
 * DataContext and stores the parent window handle in it. Each click on a navigation button then
 * sends that button's ActionMessage to the native parent window through that stored handle.
 */
namespace Obtato.Kyuyo.Navi.Controls {

    /// <summary>
    /// データメニュー
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class DataControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        /// <summary>
        /// ビューモデル
        /// </summary>
        private Obtato.Kyuyo.Navi.ViewModels.DataViewModel _viewModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親ウィンドウ</param>
        public DataControl(System.IntPtr parent) {
            // This call comes first because it creates the elements defined in the markup, and the
            // lines below rely on them.
            this.InitializeComponent();

            //インスタンス生成
            this._viewModel = new ViewModels.DataViewModel();
            // The view model is bound before parentWnd is assigned, so the PropertyChanged raised
            // by that assignment reaches any bindings already attached to it.
            this.DataContext = this._viewModel;

            //値設定
            _viewModel.parentWnd = parent;
        }

        /// <summary>
        /// 各コントロールクリックのイベント
        /// </summary>
        private void DataControl_Click(object sender, System.Windows.RoutedEventArgs e) {
            // The sender is expected to be a BaseNaviItemButton; its ActionMessage is the text
            // sent to the parent.
            CommonApp.Navi.BaseNaviItemButton bnmib = sender as CommonApp.Navi.BaseNaviItemButton;
            CommonApp.Navi.NaviAction.SendToParent(this._viewModel.parentWnd, bnmib.ActionMessage);
        }

        /// <summary>
        /// データ用コントロール初期化
        /// </summary>
        public void InitDataControl(int grade) {
        }
    }
}
