using System.Windows;
using Infragistics.Windows.DataPresenter;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// 扶養控除等情報入力ダイアログのビューインターフェース
    /// </summary>
    public interface IFuyoInputDialogView
    {
        /// <summary>選択中の扶養親族のレコード</summary>
        Record SelectedRecord { get; }
        /// <summary>選択中の退職手当等を有する扶養親族のレコード</summary>
        Record SelectedRecordDepRetirement { get; }

        /// <summary>
        /// Must be called before ShowView.
        /// </summary>
        void Initialize(IFuyoInputDialogPresenter presenter);

        /// <summary>退職手当等を有する扶養親族のタブを選択する</summary>
        void SelectTabItemDepRetirement(IFuyoInputDialogPresenter presenter);

        /// <summary>ウィンドウを表示する。</summary>
        bool? ShowView(Window ownerWindow);
    }
}
