/*
 * Adapts the Hisago OP938 page to the base page contract. The three overrides return the
 * XAML-named print page, form layer and static layer, which shared form code then uses.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH24.OP938 {
    /// <summary>
    /// HisagoH24OP938Page
    /// </summary>
    public partial class HisagoH24OP938Page : GensenChosyuhyoPrintPageBase {
        #region GensenChosyuhyoPrintPageBase抽象プロパティ実装
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage {
            get { return HisagoH24OP938; }
        }

        public override System.Windows.Controls.UserControl FormLayer {
            get { return HisagoH24938FormLayer; }
        }

        public override System.Windows.Controls.UserControl StaticLayer {
            get { return HisagoH24938StaticLayer; }
        }
        #endregion

        /// <summary>
        /// HisagoH24OP938Page コンストラクタ
        /// </summary>
        public HisagoH24OP938Page() {
            // This must run before the overrides are read, because it assigns the named fields
            // that they return.
            this.InitializeComponent();
        }
    }
}
