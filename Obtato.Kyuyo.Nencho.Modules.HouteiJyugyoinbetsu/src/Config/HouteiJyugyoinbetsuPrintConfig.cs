/*
 * Print settings for the employee-wise breakdown of the statutory report summary, saved as XML
 * under the fixed file name passed to the base class; InitializeModel sets the default title once
 * the base defaults are in place.
 */
namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Config
{
    using System.Xml.Serialization;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;

    /// <summary>
    /// 法定調書合計表 印刷時設定データクラス
    /// </summary>
    [XmlRootAttribute("法定調書合計表_内訳確認_従業員別設定")]
    public class HouteiJyugyoinbetsuPrintConfig
        : HeaderFooterPrintConfig
    {
        private const string FILE_NAME = "HoteiChoshoGokeihyoJugyoinBetsuPrintConfig.xml";

        /// <summary>
        /// 初期化
        /// </summary>
        public HouteiJyugyoinbetsuPrintConfig() 
            : base(FILE_NAME)
        {
        }

        #region 初期化
        /// <summary>
        /// モデルデータを初期化します
        /// </summary>
        protected override void InitializeModel()
        {
            // The base initializer runs first, so the title assigned below replaces any title the
            // base sets.
            base.InitializeModel();

            this.Title = "法定調書合計表内訳（従業員別）";
        }
        #endregion
    }
}
