/*
 * Code-behind for a WPF Page; its XAML-declared content is created by the InitializeComponent call
 * in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.日本法令H23.地方MC_3_1面
{
    /// <summary>
    /// 日本法令H23_地方MC_3_1面Page.xaml の相互作用ロジック
    /// </summary>
    public partial class 日本法令H23_地方MC_3_1面Page : Page
    {
        public 日本法令H23_地方MC_3_1面Page()
        {
            InitializeComponent();
        }
    }
}
