/*
 * Code-behind for the OP386 page. It exposes the XAML-named print page, form layer and static
 * layer through the base-class overrides, so the base form can reach them without knowing the
 * concrete controls.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Hisago.OP386 {
    /// <summary>
    /// ヒサゴ OP386クラス
    /// 書式設定、印刷データ設定を行うページクラス
    /// </summary>
    public partial class HisagoOP386Page : GensenChosyuhyoPrintPageBase {
        /// <summary>
        /// 印刷ページ
        /// </summary>
        public override PrintPage PrintPage {
            get { return HisagoOP386; }
        }

        /// <summary>
        /// 書式
        /// </summary>
        public override UserControl FormLayer {
            get { return hisago386FormLayer; }
        }

        /// <summary>
        /// 印刷データ
        /// </summary>
        public override UserControl StaticLayer {
            get { return hisago386StaticLayer; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HisagoOP386Page()
            : base() {
            // The overridden properties return null until InitializeComponent has created the
            // named elements.
            InitializeComponent();
        }
    }
}
