/*
 * Copies header and footer settings between the model and a HeaderFooterPrintConfig supplied by
 * subclasses. The base Config throws NotSupportedException, so a subclass must override it before
 * LoadConfig or SaveToConfigFile is called. Loading writes through the notifying properties, then
 * refreshes master data.
 */
using System;

using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;

using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class HeaderFooterPrintModel : HeaderFooterModel
    {
        protected virtual HeaderFooterPrintConfig Config
        {   
            get
            {
                throw new NotSupportedException("実装してください。");
            }
        }

        public HeaderFooterPrintModel(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Each assignment goes through a notifying setter, so changed values trigger presenter
        /// refreshes unless notifications are suspended. UpdateMasterModelAttribute runs last so
        /// 年調年度 and 印刷日 are recomputed after DateType and SpecificDate are restored.
        /// </summary>
        public override void LoadConfig()
        {
            var config = Config;
            Title = config.Title;
            OutputsPageNo = config.OutputsPageNumber;
            PageNoOffset = config.PageNumberOffset;
            Outputs事業所名 = config.Outputs事業所名;
            OutputsDate = config.OutputsDate;
            DateType = config.DateType;
            SpecificDate = config.SpecificDay;
            UpdateMasterModelAttribute();
        }

        /// <summary>
        /// Writes the same seven values back onto the Config object; master-derived values are not
        /// saved.
        /// </summary>
        public override void SaveToConfigFile()
        {
            var config = Config;
            config.Title = Title;
            config.OutputsPageNumber = OutputsPageNo;
            config.PageNumberOffset = PageNoOffset;
            config.Outputs事業所名 = Outputs事業所名;
            config.OutputsDate = OutputsDate;
            config.DateType = DateType;
            config.SpecificDay = SpecificDate;
        }
    }
}
