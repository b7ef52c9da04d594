using System.Windows;

namespace Obtato.Kyuyo.Nencho.Dialogs.PCdeskAddDataDialog
{
    /// <summary>
    /// 送信データ作成（追加） のビューインターフェース
    /// </summary>
    public interface IAddDataDialogView
    {

        /// <summary>
		/// 初期化する。
		/// </summary>
        /// <param name="presenter">プレゼンター</param>
        void Initialize(IAddDataDialogPresenter presenter);

        /// <summary>
        /// プレゼンターがビューを表示するために
        /// </summary>
        /// <param name="ownerWindow">オーナーウインドウ</param>
        bool? ShowView(Window ownerWindow);

    }
}
