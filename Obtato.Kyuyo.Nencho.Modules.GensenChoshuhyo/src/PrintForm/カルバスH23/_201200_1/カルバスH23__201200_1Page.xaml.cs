/*
 * Code-behind for the WPF Page whose XAML declares the KalvasH23_201200_1 PrintPage and the
 * FormLayer that the form class uses; both exist only after InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.カルバスH23._201200_1
{
    /// <summary>
    /// カルバスH23__201200_1Page.xaml の相互作用ロジック
    /// </summary>
    public partial class カルバスH23__201200_1Page : Page
    {
        public カルバスH23__201200_1Page()
        {
            InitializeComponent();
        }
    }
}
