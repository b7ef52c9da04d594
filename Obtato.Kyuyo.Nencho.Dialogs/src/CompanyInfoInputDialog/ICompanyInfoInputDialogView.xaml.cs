/*
 * View contract: Initialize sets the presenter, model and owner window, and ShowView then shows
 * the dialog modally.
 */
namespace Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog
{
    public interface ICompanyInfoInputDialogView
    {
        void Initialize(ICompanyInfoInputDialogPresenter ipresenter, Models.CompanyInfoInputDialogModel model, System.Windows.Window owner);
        bool? ShowView();
    }
}
