/*
 * Code-behind for a WPF user control whose constructor only loads the content defined in its XAML
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4
{
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
