/*
 * Code-behind for a WPF window whose layout and behavior come from its XAML; the constructor only
 * builds it through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI
{
    /// <summary>
    /// HyperLinkMessageBox.xaml の相互作用ロジック
    /// </summary>
    public partial class HyperLinkMessageBox : Window
    {
        public HyperLinkMessageBox()
        {
            InitializeComponent();
        }
    }
}
