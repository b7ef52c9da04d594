/*
 * Static-layer code-behind whose one method copies a model's left and right upper brushes onto the
 * two named Nendo text elements.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H25 {
    
    /// <summary>
    /// StaticLayer
    /// </summary>
    public partial class StaticLayer : System.Windows.Controls.UserControl {
        
        /// <summary>
        /// StaticLayer コンストラクタ
        /// </summary>
        public StaticLayer() {
            this.InitializeComponent();
        }

        /// <summary>
        /// 年度欄の印刷文字色をセットする
        /// </summary>
        internal void SetPrintColor(A4H25PrintFormModel model) {
            // Call only after construction, because InitializeComponent creates these named
            // elements.
            NendoLeftUpper.Foreground = model.LeftUpperBrush;
            NendoRightUpper.Foreground = model.RightUpperBrush;
        }
    }
}
