/*
 * Cancel command for the progress dialog. It sets the cancellation flag on the shared
 * BackgroundWork and changes the dialog text to show that cancelling is under way. CanExecute
 * turns false once cancellation is pending, so the request is sent only once.
 */
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Common.Async;
using Obtato.Drive.Client.Presentation.View;
using Obtato.Drive.Client.Presentation.ViewModel;

namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// プログレスダイアログのキャンセル処理
    /// </summary>
    public class ProgressCancel : CommandBase
    {
        #region 変数

        //バックグラウンドワーカー
        private BackgroundWork _back;
        // プログレスダイアログ
        private ProgressView _window;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="window"></param>
        /// <param name="back"></param>
        public ProgressCancel(ProgressView window, BackgroundWork back)
        {
            _back = back;
            _window = window;
        }
        #endregion

        #region override

        /// <summary>
        /// 実行可能か判定する
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public override bool CanExecute(object parameter)
        {
            // Becomes false as soon as Execute sets the flag, which disables the cancel button.
            return _back.IsCancellationPending == false;
        }

        /// <summary>
        /// 処理を実行する
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            // Only the flag is set here. Stopping the work is up to the background work that
            // checks it.
            _back.IsCancellationPending = true;
            // The cast throws InvalidCastException if the dialog's DataContext is not a
            // ProgressViewModel.
            ProgressViewModel vm = (ProgressViewModel)_window.DataContext;
            vm.ProgressInfo = "処理をキャンセル中です。";
            vm.StatusInfo = "終了中";
        }
        #endregion

    }
}
