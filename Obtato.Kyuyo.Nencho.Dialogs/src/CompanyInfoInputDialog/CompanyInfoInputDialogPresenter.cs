/*
 * Passes the company-info dialog's load, save and change-notification calls on to the model it is
 * given. Initialize must run before Load, Save or NotifyModified, because each of them
 * dereferences the stored model. The injected container is kept, but none of these methods use it.
 */
using Microsoft.Practices.Unity;
namespace Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog
{
    public class CompanyInfoInputDialogPresenter : ICompanyInfoInputDialogPresenter
    {
        #region メンバ変数
        protected IUnityContainer _localContainer;
        protected Models.CompanyInfoInputDialogModel _model;
        #endregion

        #region コンストラクタ
        public CompanyInfoInputDialogPresenter(IUnityContainer container)
        {
            _localContainer = container;
        }
        #endregion

        #region ICompanyInfoInputDialogPresenter メンバ
        public void Initialize(Models.CompanyInfoInputDialogModel model)
        {
            _model = model;
        }

        public void Load()
        {
            _model.Load();
        }

        /// <summary>
        /// 保存処理を行います
        /// </summary>
        public void Save()
        {
            _model.Save();
        }

        public void NotifyModified()
        {
            _model.NotifyModified();
        }
        #endregion
    }
}
