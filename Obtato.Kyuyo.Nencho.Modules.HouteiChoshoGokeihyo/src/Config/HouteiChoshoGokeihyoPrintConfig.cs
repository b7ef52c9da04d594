/*
 * Keeps the print-target choice for the legal-report summary-table print in the XML settings file
 * named by fileName, through the NenchoSettingConfig base class. InitializeModel gives a fresh
 * setting its default of printing both the submission copy and the file copy. SetConfigProperty
 * copies PrintTarget from an instance the base has read, and SetModelProperty has nothing to pass
 * on.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.BizService.Results;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.ServiceContract.Interface;
using Obtato.Kyuyo.Nencho.ServiceContract.Results;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Config
{
    // *******************************************************
    /// <summary>
    /// 法定調書合計表印刷設定
    /// </summary>
    // *******************************************************
    public class HouteiChoshoGokeihyoPrintConfig : NenchoSettingConfig
    {
        private const string fileName = "HoteiChoshoGokeihyoPrintConfig.xml";

        // ****************************************************
        /// <summary>
        /// コンストラクタ
        /// </summary>
        // ****************************************************
        public HouteiChoshoGokeihyoPrintConfig()
            : base(fileName)
        {
        }

        #region ********印刷対象*******
        // ******************************************************
        /// <summary>
        /// 印刷対象
        /// </summary>
        // ******************************************************
        [System.Xml.Serialization.XmlElement("印刷対象")]
        public 合計表印刷対象 PrintTarget { get; set; }
        #endregion
        #region *****ストレージから読み込んだ情報をモデルへ渡し、モデルをストレージへ格納できるようにする*****
        protected override void InitializeModel()
        {
            // The default covers both copies, so a first print without saved settings produces
            // both.
            this.PrintTarget = 合計表印刷対象.提出用と控用;
        }

        protected override void SetModelProperty()
        {
        }

        protected override void SetConfigProperty(object readConfig)
        {
            // readConfig must be a HouteiChoshoGokeihyoPrintConfig: any other type gives null from
            // the as-cast, and the property read on the next line then throws.
            var config = readConfig as HouteiChoshoGokeihyoPrintConfig;
            this.PrintTarget = config.PrintTarget;
        }
        #endregion
    }
}
