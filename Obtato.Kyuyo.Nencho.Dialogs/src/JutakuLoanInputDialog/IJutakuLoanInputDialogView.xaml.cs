using System.Windows;

namespace Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog
{
    /// <summary>
    /// 住宅ローン控除の年末調整ありビュー
    /// </summary>
    public interface IJutakuLoanInputDialogView
    {
        /// <summary>
        /// 初期化する。
        /// </summary>
        /// <param name="presenter">プレゼンター</param>
        void Initialize(IJutakuLoanInputDialogPresenter presenter);

        /// <summary>
        /// プレゼンターがビューを呼ぶためのメソッド
        /// </summary>
        /// <param name="ownerWindow">オーナーウィンドウ</param>
        bool? ShowView(Window ownerWindow);

    }
}
