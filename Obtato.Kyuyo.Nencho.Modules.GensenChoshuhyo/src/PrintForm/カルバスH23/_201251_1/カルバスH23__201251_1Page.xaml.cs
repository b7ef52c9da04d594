namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.カルバスH23._201251_1 {
    /// <summary>
    /// カルバスH23__201251_1Page.xaml の相互作用ロジック
    /// </summary>
    public partial class カルバスH23__201251_1Page : System.Windows.Controls.Page {
        
        /// <summary>
        /// カルバスH23__201251_1Page コンストラクタ
        /// </summary>
        public カルバスH23__201251_1Page() {
            // Creates FormLayer and KalvasH23_201251_1, which the form class uses directly.
            this.InitializeComponent();
        }
    }
}
