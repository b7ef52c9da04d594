/*
 * Code-behind for a user control whose constructor only loads the XAML-defined content, with no
 * other behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.UserRegistration.View.Controls
{
    /// <summary>
    /// EnqueteControl.xaml の相互作用ロジック
    /// </summary>
    public partial class EnqueteControl : UserControl
    {
        public EnqueteControl()
        {
            InitializeComponent();
        }
    }
}
