/*
 * Code-behind for a user control with no logic of its own; the constructor only loads the content
 * described in its XAML.
 */
using System.Windows.Controls;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Nencho.Common.ExtensionMethods;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.HisagoH25.OP938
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
