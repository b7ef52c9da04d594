using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView.Contents
{
    /// <summary>
    /// The guide for the withholding slips of employees who left. The guide column shows it on NaviViewModel.
    /// </summary>
    public partial class TaishokuNaviPage : Page
    {
        public TaishokuNaviPage()
        {
            InitializeComponent();
        }
    }
}
