/*
 * Code-behind for a user control that only loads its XAML layout, with no logic or binding of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_SonekiTsusan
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
