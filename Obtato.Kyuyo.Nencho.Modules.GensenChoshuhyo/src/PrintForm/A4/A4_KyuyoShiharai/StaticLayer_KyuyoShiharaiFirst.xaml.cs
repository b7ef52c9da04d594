/*
 * Code-behind for a static layer control, which does nothing beyond loading its XAML markup.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_KyuyoShiharai
{
    /// <summary>
    /// StaticLayer_KyuyoShiharaiFirst.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer_KyuyoShiharaiFirst : UserControl
    {
        public StaticLayer_KyuyoShiharaiFirst()
        {
            InitializeComponent();
        }
    }
}
