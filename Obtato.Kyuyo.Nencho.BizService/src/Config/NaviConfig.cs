/*
 * Stores which screen opens first, ナビ or メニュー, for the 年末調整 section and the 退職者の源泉徴収票 section,
 * saved as XML in NaviConfig.xml under the root ナビ設定. The base class calls InitializeModel to
 * create both sections with ナビ as the default. Read then deserializes a separate copy and passes
 * it to SetConfigProperty, which copies only the two 初期表示 values.
 */
using System.Xml.Serialization;

namespace Obtato.Kyuyo.Nencho.BizService.Config
{
    /// <summary>
    /// ナビの開始画面を指定するモデル（No5466.に対応）
    /// </summary>
    [XmlRoot("ナビ設定")]
    public class NaviConfig : NenchoSettingConfig
    {
        private const string naviConfigName = "NaviConfig.xml";

        public 年末調整Type 年末調整 { get; set; }

        public 退職者の源泉徴収票Type 退職者の源泉徴収票 { get; set; }

        public NaviConfig()
            : base(naviConfigName) { }

        protected override void InitializeModel()
        {
            this.年末調整 = new 年末調整Type();
            this.退職者の源泉徴収票 = new 退職者の源泉徴収票Type();

            //デフォルト設定
            this.年末調整.初期表示 = 初期表示Type.ナビ;
            this.退職者の源泉徴収票.初期表示 = 初期表示Type.ナビ;
        }

        protected override void SetConfigProperty(object readConfig)
        {
            // InitializeModel has already run, so both target sections exist before their values
            // are overwritten from the deserialized copy.
            var cfg = readConfig as NaviConfig;
            this.年末調整.初期表示 = cfg.年末調整.初期表示;
            this.退職者の源泉徴収票.初期表示 = cfg.退職者の源泉徴収票.初期表示;
        }

        [XmlRoot("年末調整")]
        public class 年末調整Type
        {
            public 初期表示Type 初期表示 { get; set; }
        }

        [XmlRoot("退職者の源泉徴収票")]
        public class 退職者の源泉徴収票Type
        {
            public 初期表示Type 初期表示 { get; set; }
        }

        [XmlRoot("初期表示")]
        public enum 初期表示Type
        {
            ナビ = 0,
            メニュー = 1,
        }
    }
}
