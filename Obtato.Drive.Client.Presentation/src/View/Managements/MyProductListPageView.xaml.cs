using System.Windows.Controls;
using Obtato.Drive.Client.Presentation.ViewModel.Managements;

namespace Obtato.Drive.Client.Presentation.View.Managements
{
    /// <summary>
    /// 保有製品登録解除のページ
    /// </summary>
    public partial class MyProductListPageView : Page
    {
        public MyProductListPageView(MyProductListPageViewModel viewModel)
        {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
