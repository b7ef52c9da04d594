using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.QuickAccessBarView
{
    /// <summary>
    /// Interaction logic for QuickAccessBarView.xaml
    /// </summary>
    public partial class QuickAccessBarView : KyuyoViewBase, IQuickAccessBarView
    {
        public QuickAccessBarView(QuickAccessBarPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
        }
    }
}
