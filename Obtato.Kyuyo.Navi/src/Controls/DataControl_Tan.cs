/*
 * Shows the data menu for the single-item payroll layout. It works the same way as DataControl,
 * except that it keeps the parent handle in a DonyuViewModel. Button clicks forward their
 * ActionMessage to the native parent window.
 */
namespace Obtato.Kyuyo.Navi.Controls {

    /// <summary>
    /// 給与計算　単品　データメニュー
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class DataControl_Tan : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector {
        /// <summary>
        /// ビューモデル
        /// </summary>
        private Obtato.Kyuyo.Navi.ViewModels.DonyuViewModel _viewModel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parent">親ウィンドウ</param>
        public DataControl_Tan(System.IntPtr parent) {
            this.InitializeComponent();

            //インスタンス生成
            this._viewModel = new ViewModels.DonyuViewModel();
            // DataContext is set before the handle, so the change notification for parentWnd
            // reaches existing bindings.
            this.DataContext = this._viewModel;

            //値設定
            _viewModel.parentWnd = parent;
        }

        /// <summary>
        /// 各コントロールクリックのイベント
        /// </summary>
        private void DataControl_Click(object sender, System.Windows.RoutedEventArgs e) {
            CommonApp.Navi.BaseNaviItemButton bnmib = sender as CommonApp.Navi.BaseNaviItemButton;
            // The handle comes from the view model rather than the constructor argument, so both
            // always hold the same value.
            CommonApp.Navi.NaviAction.SendToParent(this._viewModel.parentWnd, bnmib.ActionMessage);
        }
    }
}
