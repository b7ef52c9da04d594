/*
 * Code-behind for a XAML-defined UserControl; its constructor calls InitializeComponent, which
 * builds the layer's visual content from the markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4単票H23.Color
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }
    }
}
