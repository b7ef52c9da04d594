using Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog
{
    /// <summary>
    /// 源泉徴収票に記載する前の職の収入の入力プレゼンターインターフェース
    /// </summary>
    public interface IZenshokuInputDialogPresenter
    {
        ZenshokuInputDialogModel Model { get; set; }
        IZenshokuInputDialogView View { get; set; }

        /// <summary>
        /// 初期化する。
        /// </summary>
        void Show();

        /// <summary>
        /// 保存
        /// </summary>
        bool Save();

        /// <summary>
        /// 取り消し
        /// </summary>
        void Cancel();

        /// <summary>
        /// ヘルプ表示
        /// </summary>
        void ShowHelp();

    }
}
