/*
 * Defines the print settings for the My Number list as a header and footer print configuration
 * kept under a fixed XML file name, with the list title set as its default header.
 */
using System.Windows.Resources;
using System.Xml.Serialization;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kyuyo.BizService;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.UI.Service;
using CommonApp.WPF.Control.Misc;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config
{
    /// <summary>
    /// マイナンバー一覧設定です。
    /// </summary>
    [XmlRoot("マイナンバー一覧設定")]
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public class MynumberIchiranPrintConfig : HeaderFooterPrintConfig
    {
        /// <summary>
        /// Handed to the base constructor as the settings file name.
        /// </summary>
        private const string FILE_NAME = "MyNumberPrintConfig.xml";

        /// <summary>
        /// 設定値ファイルパス文字列を読み取る
        /// </summary>
        public string FilePath
        {
            get
            {
                return GetFilePath();
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MynumberIchiranPrintConfig()
            : base(FILE_NAME)
        {
        }

        /// <summary>
        /// モデル情報の初期化
        /// </summary>
        protected override void InitializeModel()
        {
            // Base defaults are applied first, so the title assigned after the call overrides
            // whatever the base set.
            base.InitializeModel();

            // ヘッダー初期設定値
            Title = "マイナンバー一覧";
        }
    }
}
