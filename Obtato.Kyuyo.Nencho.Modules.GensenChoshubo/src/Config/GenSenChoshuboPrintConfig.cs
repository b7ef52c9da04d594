/*
 * Exposes the 印字対象 setting of a PrintConfig as a serializable 源泉徴収簿設定 element, stored through the
 * NenchoSettingConfig base under the file name GensenChoshuboPrintConfig.xml. The property does
 * not keep its own value: it reads and writes a static PrintConfig, so every instance of this
 * class sees the same target. The constructor that takes a PrintConfig supplies that object. The
 * two overrides set the default and copy the value in from a read configuration.
 */
using Obtato.Kyuyo.Nencho.BizService.Config;
using System.Xml.Serialization;
using System.Xml;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Config
{
    /// <summary>
    /// 源泉徴収簿用の印刷設定
    /// </summary>
    [XmlRoot("源泉徴収簿設定")]
    public class GensenChoshuboPrintConfig : NenchoSettingConfig
    {
        /// <summary>
        /// DB保存版の印刷設定の情報
        /// </summary>
        private static PrintConfig _printConfig;

        /// <summary>
        /// 印刷設定ファイル名
        /// </summary>
        private const string configName = "GensenChoshuboPrintConfig.xml";
        /// <summary>
        /// 印字設定
        /// </summary>
        [XmlElement]
        public PrintConfig.PrintTarget 印字対象
        {
            set
            {
                _printConfig.印字対象 = value;
            }
            get
            {
                return _printConfig.印字対象;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GensenChoshuboPrintConfig()
            :base(configName)
        {
            
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="printConfig"></param>
        public GensenChoshuboPrintConfig(PrintConfig printConfig)
            : base(configName)
        {
            // This replaces the static field, so the last PrintConfig passed to any instance
            // decides what every instance reads and writes.
            _printConfig = printConfig;            
        }

        /// <summary>
        /// デフォルト値を設定する
        /// </summary>
        protected override void InitializeModel()
        {
            // The guard is needed because the parameterless constructor leaves the static field as
            // it was, which is null if no PrintConfig has been supplied yet.
            if (_printConfig != null)
            {
                // By default everything is printed.
                _printConfig.印字対象 = PrintConfig.PrintTarget.All;
            }
        }

        /// <summary>
        /// 各設定値を格納
        /// </summary>
        /// <param name="readConfig"></param>
        protected override void SetConfigProperty(object readConfig)
        {
            // The cast yields null for any object of another type, and the guard then leaves the
            // current setting unchanged.
            var printConfig = readConfig as GensenChoshuboPrintConfig;
            if (printConfig != null && _printConfig != null)
            {
                _printConfig.印字対象 = printConfig.印字対象;
            }
        }
    }
}
