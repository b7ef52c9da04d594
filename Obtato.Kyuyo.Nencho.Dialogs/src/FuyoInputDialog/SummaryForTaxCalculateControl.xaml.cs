using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// SummaryForTaxCalculateControl.xaml の相互作用ロジック
    /// </summary>
    public partial class SummaryForTaxCalculateControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SummaryForTaxCalculateControl()
        {
            // Shows the dialog model's 税額計算上の合計Count, which Show人数 keeps up to date.
            InitializeComponent();
        }
    }
}
