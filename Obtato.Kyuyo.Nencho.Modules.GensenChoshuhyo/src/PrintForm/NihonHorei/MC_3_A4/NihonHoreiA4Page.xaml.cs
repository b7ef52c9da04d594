/*
 * Code-behind for the MC-3 A4 page. It exposes the XAML-named print page, form layer and static
 * layer through the base-class overrides, so the base form can handle this layout like every other
 * page.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3_A4 {
    /// <summary>
    /// NihonHoreiA4Page.xaml の相互作用ロジック
    /// </summary>
    public partial class NihonHoreiA4Page {
        /// <summary>
        /// 印刷ページ
        /// </summary>
        public override PrintPage PrintPage {
            get { return NihonHoreiMC3A4; }
        }

        /// <summary>
        /// 書式
        /// </summary>
        public override UserControl FormLayer {
            get { return NihonHoreiMC3A4FormLayer; }
        }

        /// <summary>
        /// 印刷データ
        /// </summary>
        public override UserControl StaticLayer {
            get { return NihonHoreiMC3A4StaticLayer; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NihonHoreiA4Page()
            : base() {
            // The overridden properties return null until InitializeComponent has created the
            // named elements.
            InitializeComponent();
        }
    }
}
