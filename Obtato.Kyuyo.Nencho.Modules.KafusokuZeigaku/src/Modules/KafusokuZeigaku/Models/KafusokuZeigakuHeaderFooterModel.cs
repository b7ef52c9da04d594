/*
 * Supplies the print header/footer model for the KafusokuZeigaku list. It takes its print settings
 * from the KafusokuZeigakuModelCollection registered in the local container under the name
 * "過不足税額一覧#".
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models
{
    /// <summary>
    /// 印刷時のHeader/FooterのModel
    /// </summary>
    public class KafusokuZeigakuHeaderFooterModel : HeaderFooterPrintModel
    {
        /// <summary>
        /// 印刷時の各種設定
        /// </summary>
        protected override HeaderFooterPrintConfig Config
        {
            // The collection is resolved from the container on every read, so the returned config
            // is always that of the collection registered at that moment. If the registered object
            // is not a KafusokuZeigakuModelCollection, the `as` cast gives null and reading
            // .Config throws.
            get { return (this.localContainer.Resolve<IModelCollectionForPrint>("過不足税額一覧#") as KafusokuZeigakuModelCollection).Config; }
        }

        public KafusokuZeigakuHeaderFooterModel(IUnityContainer container)
            : base(container)
        {
        }
    }
}
