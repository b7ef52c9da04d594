/*
 * Code-behind for the form-layer UserControl; InitializeComponent in the constructor builds its
 * content from the matching XAML.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH24.ObtatoPage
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
