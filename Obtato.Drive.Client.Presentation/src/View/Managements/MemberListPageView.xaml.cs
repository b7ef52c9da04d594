using System.Windows.Controls;
using Obtato.Drive.Client.Presentation.ViewModel.Managements;

namespace Obtato.Drive.Client.Presentation.View.Managements
{
    /// <summary>
    /// メンバー一覧・管理権限のページ
    /// </summary>
    public partial class MemberListPageView : Page
    {
        public MemberListPageView(MemberListPageViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
