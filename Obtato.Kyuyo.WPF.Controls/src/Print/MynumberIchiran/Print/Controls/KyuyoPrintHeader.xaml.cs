using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls
{
    /// <summary>
    /// The header printed on every page of the list. The print framework draws a new instance
    /// for each page, so the width and the model are shared through static properties.
    /// </summary>
    public partial class KyuyoPrintHeader : UserControl, IPageHeaderFooter
    {
        public KyuyoPrintHeader()
        {
            InitializeComponent();
        }

        public static double HeaderWidth { get; set; }

        public static HeaderFooterModel HeaderFooterModel { get; set; }

        public FrameworkElement AsFrameworkElement()
        {
            Width = HeaderWidth;
            DataContext = HeaderFooterModel;
            return this;
        }
    }
}
