/*
 * Presenter contract for the company-info dialog; Initialize supplies the model that the other
 * calls use.
 */
namespace Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog
{
    public interface ICompanyInfoInputDialogPresenter
    {
        void Initialize(Models.CompanyInfoInputDialogModel model);
        void Load();
        void Save();
        void NotifyModified();
    }
}
