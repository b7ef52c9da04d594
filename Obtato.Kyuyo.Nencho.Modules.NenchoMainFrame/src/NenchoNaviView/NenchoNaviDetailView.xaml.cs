using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView
{
    /// <summary>
    /// Interaction logic for NenchoNaviDetailView.xaml
    /// </summary>
    public partial class NenchoNaviDetailView : KyuyoViewBase, INenchoNaviDetailView
    {
        public NenchoNaviDetailView(NenchoNaviDetailPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
        }
    }
}
