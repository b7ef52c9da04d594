/*
 * Code-behind for a print page. Three overridden properties expose named elements created from the
 * paired XAML: the printable page, the form layer and the static layer.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP1195M_Gensen
{
    /// <summary>
    /// 源泉徴収票　のPrintPageのインスタンスを返すXamlクラス
    /// </summary>
    public partial class HisagoOP1195M_GensenPage : GensenChosyuhyoPrintPageBase
    {
        public HisagoOP1195M_GensenPage()
        {
            // Creates the named XAML elements. The three properties below read those fields, so
            // they return null until this call has run.
            InitializeComponent();
        }

        /// <summary>
        /// 紙帳票出力Viewを取得する
        /// </summary>
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            // Returns the element itself, not a copy, so any changes made through it affect the
            // page's own tree.
            get { return this.HisagoOP1195M_Gensen; }
        }

        /// <summary>
        /// フォームレイヤー.
        /// </summary>
        public override UserControl FormLayer
        {
            get { return this.HisagoOP1195M_GensenFormLayer; }
        }

        /// <summary>
        /// スタティックレイヤー.
        /// </summary>
        public override UserControl StaticLayer
        {
            get { return this.HisagoOP1195M_GensenStaticLayer; }
        }
    }
}
