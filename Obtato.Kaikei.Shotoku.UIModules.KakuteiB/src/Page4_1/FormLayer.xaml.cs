/*
 * Code-behind for a page 4_1 layer that only loads its XAML and adds no data or behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1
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
