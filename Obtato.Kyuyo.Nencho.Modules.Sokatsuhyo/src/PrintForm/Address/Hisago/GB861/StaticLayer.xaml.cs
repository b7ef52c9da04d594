/*
 * Code-behind for a user control that does nothing beyond loading its XAML-defined content when it
 * is constructed.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Common.Master;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.ViewModels;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Address.Hisago.GB861
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }
    }
}
