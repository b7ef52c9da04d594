using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// HonninSingleParentLocalGovernmentControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HonninSingleParentLocalGovernmentControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HonninSingleParentLocalGovernmentControl" /> class.
        /// </summary>
        public HonninSingleParentLocalGovernmentControl()
        {
            // InitializeComponent loads the XAML, so the named 住民税 radio buttons for ひとり親 stay
            // null until this call has run.
            this.InitializeComponent();
        }
    }
}
