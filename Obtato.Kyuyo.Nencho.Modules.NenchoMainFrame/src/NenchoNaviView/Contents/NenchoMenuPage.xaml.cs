using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Contents
{
    /// <summary>
    /// The year-end adjustment menu: every form and report at once. The guide column shows it on NaviViewModel.
    /// </summary>
    public partial class NenchoMenuPage : Page
    {
        public NenchoMenuPage()
        {
            InitializeComponent();
        }
    }
}
