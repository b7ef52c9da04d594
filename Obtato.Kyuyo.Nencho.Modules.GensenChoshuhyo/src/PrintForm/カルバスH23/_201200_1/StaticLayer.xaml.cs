/*
 * Code-behind for a WPF user control whose only code loads its XAML markup when constructed.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.カルバスH23._201200_1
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
