using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Contents
{
    /// <summary>
    /// The year-end adjustment guide: the steps in order, with the employees each one still has. The guide column shows it on NaviViewModel.
    /// </summary>
    public partial class NenchoNaviPage : Page
    {
        public NenchoNaviPage()
        {
            InitializeComponent();
        }
    }
}
