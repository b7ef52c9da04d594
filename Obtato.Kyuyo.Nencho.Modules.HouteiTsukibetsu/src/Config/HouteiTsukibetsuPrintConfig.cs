/*
 * Print settings for the monthly breakdown report, stored as XML under a fixed file name passed to
 * the base config. Model initialization runs the base defaults first and then sets the title to
 * the print form's name.
 */
using System.Xml.Serialization;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Config {

    /// <summary>
    /// 法定調書合計表内訳（月別）の印刷系の設定
    /// </summary>
    [XmlRoot("法定調書合計表_内訳確認_月別設定")]
    public class HouteiTsukibetsuPrintConfig : HeaderFooterPrintConfig {

        #region 定数定義

        // 設定ファイルのファイル名
        private const string FILE_NAME = "HoteiChoshoGokeihyoTsukiBetsuPrintConfig.xml";

        #endregion // 定数定義

        public HouteiTsukibetsuPrintConfig()
            : base(FILE_NAME) {
        }

        protected override void InitializeModel() {

            base.InitializeModel();

            Title = Controls.HouteiTsukibetsuPrintFormControl.NORMAL_FORM_NAME;
        }
    }
}
