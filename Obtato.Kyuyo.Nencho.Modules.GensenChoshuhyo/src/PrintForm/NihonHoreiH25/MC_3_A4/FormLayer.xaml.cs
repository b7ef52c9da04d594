/*
 * Code-behind for a form-layer UserControl; the constructor's InitializeComponent builds its
 * elements from the paired XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHoreiH25.MC_3_A4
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
