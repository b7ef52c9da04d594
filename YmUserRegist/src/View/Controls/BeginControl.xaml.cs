/*
 * Code-behind for a user control whose constructor only loads its XAML-defined content, with no
 * further behaviour.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.UserRegistration.View.Controls
{
    /// <summary>
    /// BeginControl.xaml の相互作用ロジック
    /// </summary>
    public partial class BeginControl : UserControl
    {
        public BeginControl()
        {
            InitializeComponent();
        }
    }
}
