using Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog
{
    /// <summary>
    /// 金種選択ダイアログのプレゼンターインターフェース
    /// </summary>
    public interface IKinsyuSentakuDialogPresenter
    {
        IKinsyuSentakuDialogView View { get; }

        KinsyuSentakuDialogModel Model { get; }

        /// <summary>
        /// 初期化する。
        /// </summary>
        /// <param name="view"></param>
        void Initialize(IKinsyuSentakuDialogView view, KinsyuSentakuDialogModel model);

        void Show();

        /// <summary>
        /// Returns false when the data is not saved, so the dialog can stay open.
        /// </summary>
        bool Save();

        /// <summary>
        /// キャンセル処理
        /// </summary>
        void Cancel();

        /// <summary>
        /// ヘルプ表示処理
        /// </summary>
        void ShowHelp();
    }
}
