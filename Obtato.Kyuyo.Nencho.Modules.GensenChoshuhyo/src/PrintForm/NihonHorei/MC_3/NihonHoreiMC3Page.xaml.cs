/*
 * Code-behind for a print page. It exposes its printable page, form layer and static layer as
 * named XAML elements through overridden properties.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3
{
    /// <summary>
    /// PrintPageのインスタンスを返すXamlクラス
    /// </summary>
    public partial class NihonHoreiMC3Page : GensenChosyuhyoPrintPageBase
    {
        public NihonHoreiMC3Page()
        {
            // Creates the named elements that the getters below return. Before this call those
            // fields are null.
            InitializeComponent();
        }

        /// <summary>
        /// 紙帳票出力Viewを取得する
        /// </summary>
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage
        {
            get { return this.NihonHoreiMC3; }
        }

        /// <summary>
        /// フォームレイヤー.
        /// </summary>
        public override UserControl FormLayer
        {
            get { return this.NihonHoreiMC3FormLayer; }
        }

        /// <summary>
        /// スタティックレイヤー
        /// </summary>
        public override UserControl StaticLayer
        {
            get { return this.NihonHoreiMC3StaticLayer; }
        }
    }
}
