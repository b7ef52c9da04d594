/*
 * Code-behind for a XAML user control whose constructor only loads the markup through
 * InitializeComponent; it adds no behavior.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Controls
{
    /// <summary>
    /// Interaction logic for HaigushaKojoIgnoreMyNumberControl.xaml
    /// </summary>
    public partial class HaigushaKojoIgnoreMyNumberControl : UserControl
    {

        public HaigushaKojoIgnoreMyNumberControl()
        {
            InitializeComponent();
        }
    }
}
