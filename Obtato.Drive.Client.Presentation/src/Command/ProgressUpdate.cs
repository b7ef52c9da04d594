/*
 * Copies the operation and progress text from a ProgressStatus into the progress dialog's view
 * model and sets the fixed status label. Any other parameter is ignored.
 */
using System.Windows;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// プログレスダイアログの表示更新処理
    /// </summary>
    public class ProgressUpdate : CommandBase
    {
        #region 変数

        // プログレスダイアログ
        private ProgressView _window;

        #endregion
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="window"></param>
        public ProgressUpdate(ProgressView window)
        {
            _window = window;
        }
        #endregion

        #region override
        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // Any parameter that is not a ProgressStatus, including null, leaves the dialog
            // unchanged.
            if (parameter is ProgressStatus)
            {
                ProgressStatus entity = (ProgressStatus)parameter;
                // The cast throws InvalidCastException if the dialog's DataContext is not a
                // ProgressViewModel.
                ProgressViewModel vm = (ProgressViewModel)_window.DataContext;
                vm.OperationInfo = entity.OperationInfo;
                vm.ProgressInfo = entity.ProgressInfo;
                // Every update resets the status label to this fixed text, which overwrites the
                // text set by ProgressCancel.
                vm.StatusInfo = "中止";
            }
        }
        #endregion

    }
}
