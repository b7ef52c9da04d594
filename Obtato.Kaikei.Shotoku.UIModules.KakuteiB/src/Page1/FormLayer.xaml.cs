/*
 * WPF user control whose content comes wholly from its XAML, loaded in the constructor.
 */
#region

using System.Windows.Controls;

#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page1
{
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
