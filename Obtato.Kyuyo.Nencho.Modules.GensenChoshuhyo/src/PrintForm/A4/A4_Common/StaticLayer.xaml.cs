/*
 * WPF user control code-behind whose only behavior is loading its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_Common
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            // Builds the XAML content; named elements stay null until this call runs.
            this.InitializeComponent();
        }
    }
}
