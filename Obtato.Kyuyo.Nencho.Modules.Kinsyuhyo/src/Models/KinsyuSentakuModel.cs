using System.Xml.Serialization;
using Obtato.Kyuyo.Nencho.BizService.Config;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo
{
    /// <summary>
    /// 金種選択設定: which notes and coins the denomination table splits the cash amounts into.
    /// Read when the table loads and written when the denomination dialog is closed with OK.
    /// </summary>
    [XmlRoot("金種選択設定")]
    public class KinsyuSentakuModel : NenchoSettingConfig
    {
        private const string FILE_NAME = "KinsyuSentakuConfig.xml";

        public KinsyuSentakuModel()
            : base(FILE_NAME)
        {
        }

        public bool IsSelected一万 { get; set; }
        public bool IsSelected五千 { get; set; }
        public bool IsSelected二千 { get; set; }
        public bool IsSelected一千 { get; set; }
        public bool IsSelected五百 { get; set; }
        public bool IsSelected百 { get; set; }
        public bool IsSelected五十 { get; set; }
        public bool IsSelected十 { get; set; }
        public bool IsSelected五 { get; set; }
        public bool IsSelected一 { get; set; }

        /// <summary>
        /// With no saved setting every denomination is used.
        /// </summary>
        protected override void InitializeModel()
        {
            this.IsSelected一万 = this.IsSelected五千 = this.IsSelected二千 = this.IsSelected一千 = this.IsSelected五百 = true;
            this.IsSelected百 = this.IsSelected五十 = this.IsSelected十 = this.IsSelected五 = this.IsSelected一 = true;
        }

        protected override void SetConfigProperty(object readConfig)
        {
            var config = (KinsyuSentakuModel)readConfig;
            this.IsSelected一万 = config.IsSelected一万;
            this.IsSelected五千 = config.IsSelected五千;
            this.IsSelected二千 = config.IsSelected二千;
            this.IsSelected一千 = config.IsSelected一千;
            this.IsSelected五百 = config.IsSelected五百;
            this.IsSelected百 = config.IsSelected百;
            this.IsSelected五十 = config.IsSelected五十;
            this.IsSelected十 = config.IsSelected十;
            this.IsSelected五 = config.IsSelected五;
            this.IsSelected一 = config.IsSelected一;
        }
    }
}
