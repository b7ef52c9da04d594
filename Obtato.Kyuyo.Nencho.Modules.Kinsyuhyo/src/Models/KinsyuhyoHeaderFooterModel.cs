/*
 * Supplies header and footer data for the kinsyuhyo print by overriding the base model's config
 * and employee selector and adding the payday text. Every value is resolved from the container on
 * each access rather than cached, so it follows whatever presenter and model collection are
 * registered at that moment.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models
{
    /// <summary>
    /// 金種表のヘッダ情報モデル
    /// </summary>
    public class KinsyuhyoHeaderFooterModel : HeaderFooterPrintModel
    {
        protected override HeaderFooterPrintConfig Config
        {
            get
            {
                // The name "金種表#" matches KinsyuhyoPrintForm.ReportName; the as cast gives null if
                // another collection type is registered under it, and reading Config then throws.
                var modelCollection = localContainer.Resolve<IModelCollectionForPrint>("金種表#") as KinsyuhyoModelCollection;
                return modelCollection.Config;
            }
        }

        /// <summary>
        /// 支給日。
        /// </summary>
        public string 支給日 { get { return this.localContainer.Resolve<KinsyuhyoPresenter>().ViewModel.支給日String; } }

        /// <summary>
        /// 支給日のラベル
        /// </summary>
        public string 支給日ラベル { get { return "支給日："; } }

        #region IHeaderFooterInfoModel メンバ

        /// <summary>
        /// コンテナ
        /// </summary>
        public KinsyuhyoHeaderFooterModel(IUnityContainer container) : base(container) { }

        /// <summary>
        /// 従業員セレクター
        /// </summary>
        protected override IEmployeeSelector EmployeeSelector
        {
            get
            {
                // The header takes the employee selection from the on-screen view model.
                return localContainer.Resolve<KinsyuhyoPresenter>().ViewModel.EmployeeSelector;
            }
        }

        #endregion
    }
}
