using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_DaishiPage1
{
    /// <summary>
    /// The heading (title, address, name) and body of a print-only page; binds form B.
    /// </summary>
    public partial class DaishiLayer : UserControl
    {
        public DaishiLayer(string title, object data, FrameworkElement body = null)
        {
            InitializeComponent();
            this.title.Text = title;
            this.body.Content = body;
            this.DataContext = data;
        }
    }
}
