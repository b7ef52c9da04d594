/*
 * Code-behind for a user control that only builds its XAML-defined content and adds no logic of
 * its own.
 */
using System.Windows.Controls;

namespace Obtato.UserRegistration.View.Controls
{
    /// <summary>
    /// ConfirmControl.xaml の相互作用ロジック
    /// </summary>
    public partial class ConfirmControl : UserControl
    {
        public ConfirmControl()
        {
            InitializeComponent();
        }
    }
}
