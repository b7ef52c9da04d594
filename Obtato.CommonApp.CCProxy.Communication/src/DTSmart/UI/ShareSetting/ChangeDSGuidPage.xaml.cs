/*
 * Settings page in the DS GUID change flow that shares the parent settings view model, reports
 * Abort as its result, hides the close button and has a fixed display ID. On load it writes that
 * ID to the screen and focuses its button, which disables itself when clicked.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ShareSetting
{
    /// <summary>
    /// 仕訳先DS変更画面クラス
    /// </summary>
    public partial class ChangeDSGuidPage : BasePage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parentVM">親ViewModelのインスタンス</param>
        public ChangeDSGuidPage(SettingViewModel parentVM)
        {
            InitializeComponent();
            // The page binds to the parent's view model instance, so bound values are read from
            // and written to the parent's state.
            DataContext = parentVM;
        }

        /// <summary>
        /// このページの処理結果としてResultType.Abortを返す。
        /// </summary>
        /// <returns>処理結果</returns>
        public override ResultType ResultCode()
        {
            return ResultType.Abort;
        }

        /// <summary>
        /// このページには閉じるボタン表示はしないのでfalseを返す。
        /// </summary>
        /// <returns>閉じるボタンの表示有無を返却</returns>
        public override bool IsCloseButton()
        {
            return false;
        }

        /// <summary>
        /// ディスプレイID
        ///
        /// 表示用画面IDを返却する
        /// </summary>
        public override string DisplayID
        {
            get
            {
                return "ID:SS00041";
            }
        }

        /// <summary>
        /// 事業者権限不足ボタン押下時
        ///
        /// ボタン押下時にEnableをfalseにする。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void ChangeDSGuidNoAuthorityButton_Click(object sender, RoutedEventArgs e)
        {
            // Nothing on this page re-enables the button, so it stays disabled for the rest of the
            // page's life.
            ChangeDSGuidNoAuthorityButton.IsEnabled = false;
        }

        /// <summary>
        /// 画面ロード時処理
        ///
        /// 画面IDを表示し、ボタンにフォーカスを設定する。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            DisplayIDString.Text = DisplayID;
            // Focus goes to the button so keyboard input reaches it as soon as the page loads.
            ChangeDSGuidNoAuthorityButton.Focus();
        }
    }
}
