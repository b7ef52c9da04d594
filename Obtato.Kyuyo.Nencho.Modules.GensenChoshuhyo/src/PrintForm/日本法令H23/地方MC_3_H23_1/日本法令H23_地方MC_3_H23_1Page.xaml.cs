/*
 * Code-behind for a WPF page that only loads its XAML layout.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.日本法令H23.地方MC_3_H23_1
{
    /// <summary>
    /// 日本法令H23_地方MC_3_H23_1Page.xaml の相互作用ロジック
    /// </summary>
    public partial class 日本法令H23_地方MC_3_H23_1Page : Page
    {
        public 日本法令H23_地方MC_3_H23_1Page()
        {
            InitializeComponent();
        }
    }
}
