/*
 * Backs a confirmation dialog. It offers a restriction URL read from the resources and a command
 * that opens a given URL through ShowWebUtility, passing a fixed pair of numbers and a resource
 * caption.
 */
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData.AuditPeriodDialog
{
    /// <summary>
    /// ExecJumpCommand opens whatever string its binding passes. RestrictionURL is opened only when
    /// the view hands that property to the command.
    /// </summary>
    public class DialogConfirmWindowViewModel : ViewModelBase
    {
        #region プロパティ

        /// <summary>
        /// ジャンプ処理コマンド
        /// </summary>
        public DelegateCommand<string> ExecJumpCommand { get; private set; }

        /// <summary>
        /// OL仕様制限URL
        /// </summary>
        public string RestrictionURL { get; private set; }
        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DialogConfirmWindowViewModel()
        {
            // ジャンプ処理コマンドの追加
            this.ExecJumpCommand = new DelegateCommand<string>(this.ExecJump);
            // URLの設定
            this.RestrictionURL = Resources.OLRenkeiRestrictionURL;
        }
        #endregion

        #region 弥生会計オンラインジャンプ処理

        /// <summary>
        /// ジャンプ処理
        /// </summary>
        private void ExecJump(string url)
        {
            // ブラウザコンポーネントでURLを開く
            ShowWebUtility.ShowWeb(url, 61405, 2003, Obtato.MessageCenter.Client.Properties.Resources.L61405_2003);
        }
        #endregion
    }
}
