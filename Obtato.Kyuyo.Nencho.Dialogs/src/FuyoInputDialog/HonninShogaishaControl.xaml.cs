using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// HonninShogaishaControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HonninShogaishaControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HonninShogaishaControl" /> class.
        /// </summary>
        public HonninShogaishaControl()
        {
            // InitializeComponent loads the XAML, so the named check box and radio buttons stay
            // null until this call has run.
            this.InitializeComponent();
        }
    }
}
