/*
 * Code-behind for the monochrome form layer; it only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page1
{
    /// <summary>
    /// FormLayer_Mono.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer_Mono : UserControl
    {
        public FormLayer_Mono()
        {
            InitializeComponent();
        }
    }
}
