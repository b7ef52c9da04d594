/*
 * Adapts the Hisago OP386 page to the base page contract. The three overrides return the
 * XAML-named print page, form layer and static layer, which shared form code then uses.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH25.OP386 {
    /// <summary>
    /// HisagoH25OP386Page
    /// </summary>
    public partial class HisagoH25OP386Page : GensenChosyuhyoPrintPageBase {
        #region GensenChosyuhyoPrintPageBase抽象プロパティ実装
        public override Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage PrintPage {
            get { return HisagoH25OP386; }
        }

        public override System.Windows.Controls.UserControl FormLayer {
            get { return hisago386FormLayer; }
        }

        public override System.Windows.Controls.UserControl StaticLayer {
            get { return hisago386StaticLayer; }
        }
        #endregion

        /// <summary>
        /// HisagoH25OP386Page コンストラクタ
        /// </summary>
        public HisagoH25OP386Page() {
            // This must run before the overrides are read, because it assigns the named fields
            // that they return.
            this.InitializeComponent();
        }
    }
}
