/*
 * Holds the totals-sheet print target setting, which is XML-serialized under the root element
 * above, and passes a fixed file name to the base settings class. The default target is 年間分, and
 * SetConfigProperty copies the target from a read-back instance.
 */
using System.Xml.Serialization;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Config
{
    [XmlRoot("給与支払報告書(総括表)設定")]
    public class SokatsuhyoPrintConfig : NenchoSettingConfig
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        private const string fileName = "KyuyoShiharaiHoukokushoSokatsuhyoPrintConfig.xml";

        public SokatsuhyoPrintConfig()
            : base(fileName)
        {
        }

        [XmlElement("印字対象")]
        public 総括表印字対象 PrintTarget { get; set; }

        protected override void InitializeModel()
        {
            PrintTarget = 総括表印字対象.年間分;
        }

        protected override void SetModelProperty()
        {
            // Nothing
        }

        protected override void SetConfigProperty(object readConfig)
        {
            var config = readConfig as SokatsuhyoPrintConfig;

            // readConfig must be a SokatsuhyoPrintConfig; for null or any other type, config is
            // null and this dereference throws.
            this.PrintTarget = config.PrintTarget;
        }
    }
}
