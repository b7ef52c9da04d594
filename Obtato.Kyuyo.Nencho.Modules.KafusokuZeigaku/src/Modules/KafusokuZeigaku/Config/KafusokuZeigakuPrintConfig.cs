/*
 * Print settings for the excess-and-shortage tax list, marked as an XML root element and given a
 * fixed settings file name through the base constructor; model initialization sets the report
 * title.
 */
using System.Xml.Serialization;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Config
{
    /// <summary>
    /// 過不足税額一覧表作成時の基底印刷設定クラス
    /// </summary>
    [XmlRoot("過不足税額一覧表設定")]
    public class KafusokuZeigakuPrintConfig : HeaderFooterPrintConfig
    {
        /// <summary>
        /// 過不足税額一覧表設定のファイル名
        /// </summary>
        private const string FILE_NAME = "KafusokuZeigakuIchiranhyoPrintConfig.xml";

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public KafusokuZeigakuPrintConfig()
            : base(FILE_NAME)
        {
            // Do nothing
        }

		/// <summary>
		/// モデルを初期化する時の具体的な処理
		/// </summary>
		protected override void InitializeModel()
		{
			// Base initialization runs first, so the title assigned next takes effect on top of
			// anything the base sets.
			base.InitializeModel();

			base.Title = "過不足税額一覧";
		}
	}
}
