using System;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView
{
    /// <summary>
    /// Interaction logic for NenchoNaviView.xaml
    /// </summary>
    public partial class NenchoNaviView : KyuyoViewBase, INenchoNaviView
    {
        private readonly NenchoNaviPresenter _presenter;

        public NenchoNaviView(NenchoNaviPresenter presenter)
            : base(presenter)
        {
            InitializeComponent();
            _presenter = presenter;
        }

        /// <summary>A new page of the type, on the guide's shared view model.</summary>
        public void ShowPage(Type pageType)
        {
            var page = (System.Windows.Controls.Page)Activator.CreateInstance(pageType);
            page.DataContext = _presenter.NaviViewModel;
            _naviFrame.Content = page;
        }
    }
}
