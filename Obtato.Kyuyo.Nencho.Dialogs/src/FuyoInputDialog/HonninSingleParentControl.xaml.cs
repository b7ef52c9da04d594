using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// HonninSingleParentControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HonninSingleParentControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HonninSingleParentControl" /> class.
        /// </summary>
        public HonninSingleParentControl()
        {
            // InitializeComponent loads the XAML, so the three ひとり親 radio buttons stay null until
            // this call has run.
            this.InitializeComponent();
        }
    }
}
