/*
 * Provides the printed page header. Its width and header model are static, so the values last
 * assigned apply to every instance when AsFrameworkElement returns the control.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.PrintForm
{
    /// <summary>
    /// Interaction logic for KinsyuhyoPrintHeader.xaml
    /// </summary>
    public partial class KinsyuhyoPrintHeader : UserControl, IPageHeaderFooter
    {
        public KinsyuhyoPrintHeader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ヘッダーの幅
        /// </summary>
        public static double HeaderWidth { get; set; }

        /// <summary>
        /// ヘッダーの高さ
        /// </summary>
        public double HeaderHeight
        {
            // Read from the control's own XAML resources; the unboxing cast throws unless the
            // resource is a double.
            get { return (double)this.Resources["HeaderHeight"]; }
        }

        /// <summary>
        /// ヘッダーのモデル
        /// </summary>
        public static HeaderFooterModel HeaderFooterModel { get; set; }

        /// <summary>
        /// FrameworkElementにキャストする
        /// </summary>
        public System.Windows.FrameworkElement AsFrameworkElement()
        {
            // Width and DataContext are set on each call, so changes to the static properties
            // reach headers handed out afterwards.
            this.Width = HeaderWidth;
            this.DataContext = HeaderFooterModel;
            return this;
        }
    }
}
