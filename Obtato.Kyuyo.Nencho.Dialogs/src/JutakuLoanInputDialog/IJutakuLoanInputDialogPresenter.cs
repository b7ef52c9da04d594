using Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog
{
    /// <summary>
    /// 住宅ローン控除の年末調整ありプレゼンター
    /// </summary>
    public interface IJutakuLoanInputDialogPresenter
    {
        /// <summary>
        /// モデル
        /// </summary>
        JutakuLoanInputDialogModel Model { get; set; }

        /// <summary>
        /// ビュー
        /// </summary>
        IJutakuLoanInputDialogView View { get; set; }

        /// <summary>
        /// 初期化する。
        /// </summary>
        void Show();

        /// <summary>
        /// データを保存する
        /// </summary>
        /// <returns>成功したか</returns>
        bool Save();
        
        /// <summary>
        /// Discards the entry without saving.
        /// </summary>
        void Cancel();

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        void ShowHelp();

        /// <summary>
        /// 入力ヘルプ要領
        /// </summary>
        void ShowInputHelp();

    }
}
