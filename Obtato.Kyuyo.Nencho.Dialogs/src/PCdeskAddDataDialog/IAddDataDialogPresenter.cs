using Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog
{
    /// <summary>
    /// 送信データ作成（追加） のプレゼンターインターフェース
    /// </summary>
    public interface IAddDataDialogPresenter
    {
        AddDataDialogModel Model { get; set; }
        IAddDataDialogView View { get; set; }

        /// <summary>
		/// 初期化する。
		/// </summary>
        void Show();

        /// <summary>
        /// 送信データ作成（追加）→99件超えたら本当に99件まで作りますか？・・・を確認
        /// </summary>
        bool DataCheck();

        /// <summary>
        /// ヘルプ
        /// </summary>
        void ShowHelp();

    }
}
