using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// 扶養控除等情報入力ダイアログのプレゼンターインターフェース
    /// </summary>
    public interface IFuyoInputDialogPresenter
    {
        IFuyoInputDialogView View { get; set; }
        FuyoInputDialogModel FuyoInputDialogModel { get; set; }

        void Show();
        SaveResult Save();
        void Cancel();
        void ShowHelp();
        void NavigateUrl(string url);

        void AddDependent();
        void InsertDependent();
        void DeleteDependent();
        void AddDepRetirement();
        void InsertDepRetirement();
        void DeleteDepRetirement();

        void EnableDisableDependentButtons();
        void EnableDisableDepRetirementButtons();
    }
}
