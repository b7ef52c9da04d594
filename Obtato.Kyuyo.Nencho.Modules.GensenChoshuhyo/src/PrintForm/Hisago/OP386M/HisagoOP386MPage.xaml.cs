/*
 * Code-behind for a print page. Overridden properties hand out three named XAML elements: the
 * printable page, the form layer and the static layer.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP386M
{
    /// <summary>
    /// ヒサゴ OP386M 源泉徴収票PrintPageのインスタンスを返すXamlクラス
    /// </summary>
    public partial class HisagoOP386MPage : GensenChosyuhyoPrintPageBase
    {
        public HisagoOP386MPage()
        {
            // Builds the element tree from the XAML. It must run before the getters below are
            // read, or they return null.
            InitializeComponent();
        }

        /// <summary>
        /// 紙帳票出力Viewを取得する
        /// </summary>
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            get { return this.HisagoOP386M; }
        }

        /// <summary>
        /// フォームレイヤー.
        /// </summary>
        public override UserControl FormLayer
        {
            get { return this.HisagoOP386MFormLayer; }
        }

        /// <summary>
        /// スタティックレイヤー
        /// </summary>
        public override UserControl StaticLayer
        {
            get { return this.HisagoOP386MStaticLayer; }
        }
    }
}
