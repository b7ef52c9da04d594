/*
 * WPF dialog for entering company information, bound to the model through its DataContext.
 * Initialize sets the presenter, owner window and model, and ShowView then opens the window
 * modally. The OK and Cancel handlers only set DialogResult, which closes the window. Only an OK
 * result makes ShowView ask the presenter to save and then to notify of the change. Ctrl+H opens
 * help and writes an operation log entry.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog
{
    /// <summary>
    /// CompanyInfoInputDialogView.xaml の相互作用ロジック
    /// </summary>
    public partial class CompanyInfoInputDialogView : Window, ICompanyInfoInputDialogView
    {
        #region メンバ変数
        protected ICompanyInfoInputDialogPresenter _ipresenter;
        #endregion

        #region コンストラクタ
        public CompanyInfoInputDialogView()
        {
            InitializeComponent();
        }
        #endregion

        #region イベント
        #region HelpCommand イベントハンドラ

        /// <summary>
        /// [Ctrl+H]キー押下時、ヘルプを起動します。
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void HelpCommand_Executed(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            // Shows the help topic first, then logs the help operation under this screen's display
            // ID.
            HelpManager.Instance.ShowHelp(HelpTopicID.振込口座_事務所情報入力);
            // 操作ログ出力
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_振込口座_事業所情報入力);
        }

        /// <summary>
        /// HelpCommandCanExecuteハンドラ
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arguments</param>
        private void HelpCommand_CanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // Help is available at all times, so the command is never disabled.
            e.CanExecute = true;
        }
        #endregion

        /// <summary>
        /// OKクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it and makes
            // ShowDialog return this value.
            DialogResult = true;
        }

        /// <summary>
        /// キャンセルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
        #endregion

        #region ICompanyInfoInputDialogView メンバ
        public void Initialize(ICompanyInfoInputDialogPresenter ipresenter, CompanyInfoInputDialogModel model, System.Windows.Window owner)
        {
            _ipresenter = ipresenter;
            Owner = owner;
            this.DataContext = model;
        }

        public bool? ShowView()
        {
            bool? result = this.ShowDialog();
            // The result is nullable. Closing the window without pressing OK returns false, and
            // then nothing is saved.
            if (result == true)
            {
                _ipresenter.Save();
                // Runs only after Save has returned.
                _ipresenter.NotifyModified();
            }
            return result;
        }
        #endregion
    }
}
