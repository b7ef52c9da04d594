/*
 * Code-behind for a print page. Three overridden properties return elements declared by name in
 * the paired XAML: the printable page, the form layer and the static layer.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3_A4_Gensen
{
    /// <summary>
    /// PrintPageのインスタンスを返すXamlクラス
    /// </summary>
    public partial class NihonHoreiMC3A4_GensenPage : GensenChosyuhyoPrintPageBase
    {
        public NihonHoreiMC3A4_GensenPage()
        {
            // Loads the XAML and assigns the named fields. All three getters below depend on this
            // having run first.
            InitializeComponent();
        }

        /// <summary>
        /// 紙帳票出力Viewを取得する
        /// </summary>
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            // Returns the element that is output on paper. The form layer and static layer are
            // separate named elements in the same tree.
            get { return this.NihonHoreiMC3A4Gensen; }
        }

        /// <summary>
        /// フォームレイヤー.
        /// </summary>
        public override UserControl FormLayer
        {
            get { return this.NihonHoreiMC3A4GensenFormLayer; }
        }

        /// <summary>
        /// スタティックレイヤー
        /// </summary>
        public override UserControl StaticLayer
        {
            get { return this.NihonHoreiMC3A4GensenStaticLayer; }
        }
    }
}
