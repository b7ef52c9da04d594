/*
 * Code-behind for a print page. Its three overridden properties return named elements that the
 * paired XAML declares: the printable page, the form layer and the static layer.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP1195M_KyuyoShiharai
{
    /// <summary>
    /// 給与支払報告書　のPrintPageのインスタンスを返すXamlクラス
    /// </summary>
    public partial class HisagoOP1195M_KyuyoShiharaiPage : GensenChosyuhyoPrintPageBase
    {
        public HisagoOP1195M_KyuyoShiharaiPage()
        {
            // Creates the named elements from the XAML. The property getters depend on it, because
            // the fields they read stay null until it runs.
            InitializeComponent();
        }

        /// <summary>
        /// 紙帳票出力Viewを取得する
        /// </summary>
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            get { return this.HisagoOP1195M_KyuyoShiharai; }
        }

        /// <summary>
        /// フォームレイヤー.
        /// </summary>
        public override UserControl FormLayer
        {
            get { return this.HisagoOP1195M_KyuyoShiharaiFormLayer; }
        }

        /// <summary>
        /// スタティックレイヤー
        /// </summary>
        public override UserControl StaticLayer
        {
            get { return this.HisagoOP1195M_KyuyoShiharaiStaticLayer; }
        }
    }
}
