using System;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// A header/footer model kept in a settings file: LoadConfig reads the values from Config,
    /// SaveToConfigFile writes them back to it.
    /// </summary>
    public class HeaderFooterPrintModel : HeaderFooterModel
    {
        /// <summary>
        /// The settings of the form; each derived model names its own.
        /// </summary>
        protected virtual HeaderFooterPrintConfig Config
        {
            get { throw new NotSupportedException("実装してください。"); }
        }

        public HeaderFooterPrintModel(IUnityContainer container)
            : base(container)
        {
        }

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
