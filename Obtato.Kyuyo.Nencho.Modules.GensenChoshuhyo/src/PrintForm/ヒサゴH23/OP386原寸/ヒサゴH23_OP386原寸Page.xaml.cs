/*
 * Code-behind for a WPF Page; InitializeComponent creates the elements its XAML declares.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.ヒサゴH23.OP386原寸
{
    public partial class ヒサゴH23_OP386原寸Page : Page
    {
        public ヒサゴH23_OP386原寸Page()
        {
            InitializeComponent();
        }
    }
}
