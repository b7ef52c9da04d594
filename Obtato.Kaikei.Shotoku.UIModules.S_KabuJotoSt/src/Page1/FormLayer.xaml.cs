/*
 * Code-behind for a user control whose constructor just loads its XAML content.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1
{
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
