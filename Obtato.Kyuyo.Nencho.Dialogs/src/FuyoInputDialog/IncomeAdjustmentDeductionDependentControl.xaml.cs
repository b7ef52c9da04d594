using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// IncomeAdjustmentDeductionDependentControl.xaml の相互作用ロジック
    /// </summary>
    public partial class IaaDependentInputControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IaaDependentInputControl" /> class.
        /// </summary>
        public IaaDependentInputControl()
        {
            // InitializeComponent loads the XAML, so the named text boxes, DateBox and ComboBox
            // stay null until this call has run.
            this.InitializeComponent();
        }
    }
}
