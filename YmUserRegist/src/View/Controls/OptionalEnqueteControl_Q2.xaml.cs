/*
 * Code-behind for the second optional enquete control; its constructor only builds the
 * XAML-defined content and adds no further logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.UserRegistration.View.Controls
{
    /// <summary>
    /// OptionalEnqueteControl_Q2.xaml の相互作用ロジック
    /// </summary>
    public partial class OptionalEnqueteControl_Q2 : UserControl
    {
        public OptionalEnqueteControl_Q2()
        {
            InitializeComponent();
        }
    }
}
