/*
 * Code-behind for the H30 A4 page, which exposes one gensen form layer and one static layer
 * through the base class's members.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4_H30
{
    /// <summary>
    /// A4Page.xaml の相互作用ロジック
    /// </summary>
    public partial class A4Page : GensenChosyuhyoPrintPageBase
    {
        /// <summary>
        /// PrintPageを返す
        /// </summary>
        public override PrintPage PrintPage
        {
            get { return A4; }
        }

        /// <summary>
        /// フォームレイヤー部を返す
        /// </summary>
        public override UserControl FormLayer
        {
            get
            {
                // FormLayer always returns the gensen layer; no flag switches it.
                return A4PageFormLayer_Gensen;
            }
        }

        /// <summary>
        /// 固定レイヤー部を返す
        /// </summary>
        public override UserControl StaticLayer
        {
            get { return A4PageStaticLayer; }
        }


        public A4Page()
        {
            InitializeComponent();
        }
    }
}
