/*
 * A print page header whose size and bound model come from static properties shared by every
 * instance; AsFrameworkElement applies them when a page header is requested.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Controls
{
    public partial class NenchoMeisaiIchiranHeader : UserControl, IPageHeaderFooter
    {
        public NenchoMeisaiIchiranHeader()
        {
            InitializeComponent();
        }

        public static double HeaderWidth { get; set; }

        public static double HeaderHeight { get; set; }

        public static NenchoMeisaiIchiranHeaderModel HeaderModel { get; set; }

        public static string Title { get; set; }

        public System.Windows.FrameworkElement AsFrameworkElement()
        {
            // HeaderWidth and HeaderModel are read at call time, so they must be assigned before
            // any page asks for its header.
            this.Width = HeaderWidth;
            this.Height = this.Height;
            this.DataContext = HeaderModel;
            return this;
        }

    }
}
