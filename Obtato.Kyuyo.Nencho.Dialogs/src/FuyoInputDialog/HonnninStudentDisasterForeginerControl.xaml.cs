using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    /// <summary>
    /// HonnninStudentDisasterForeginerControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HonnninStudentDisasterForeginerControl : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HonnninStudentDisasterForeginerControl" /> class.
        /// </summary>
        public HonnninStudentDisasterForeginerControl()
        {
            // InitializeComponent loads the XAML, so the student, disaster and foreigner check
            // boxes stay null until this call has run.
            this.InitializeComponent();
        }
    }
}
