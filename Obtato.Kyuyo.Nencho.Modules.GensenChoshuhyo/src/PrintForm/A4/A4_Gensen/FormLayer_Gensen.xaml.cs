/*
 * Code-behind for a user control whose only logic is loading its XAML content in the constructor.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_Gensen
{
    /// <summary>
    /// FormLayer_Gensen.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer_Gensen : UserControl
    {
        public FormLayer_Gensen()
        {
            this.InitializeComponent();            
        }
    }
}
