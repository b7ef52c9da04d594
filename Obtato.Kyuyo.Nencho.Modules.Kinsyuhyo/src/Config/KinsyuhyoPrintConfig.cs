/*
 * Defines the 金種表 print settings, read and written under the XML root element 金種表設定; the file name
 * KinsyuhyoPrintConfig.xml is passed to the HeaderFooterPrintConfig base, and the model
 * initializer fixes the form title.
 */
using System.Xml.Serialization;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;


namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Config
{
    /// <summary>
    /// 金種表設定
    /// </summary>
    [XmlRoot("金種表設定")]
    public class KinsyuhyoPrintConfig : HeaderFooterPrintConfig
    {
        private const string FILE_NAME = "KinsyuhyoPrintConfig.xml";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KinsyuhyoPrintConfig()
            : base(FILE_NAME)
        {
        }

        /// <summary>
        /// 当該帳票設定で一定の定義により設定される値を設定する。
        /// </summary>
        protected override void InitializeModel() {

            // The base initializer runs first, so the fixed title set next replaces whatever
            // default the base assigned.
            base.InitializeModel();
            {             
                //プロパティ初期化

                base.Title ="金種表";
            }
        }
  }
}
