/*
 * Connects the WPF view to its presenter. BindData takes the presenter's current view model and
 * hands it to the data context, the input layer and the toolbar presenter resolved from the
 * container, so all three work on one instance. The view also forwards its Loaded event to the
 * presenter. Only the presenter-taking constructor sets _presenter.
 */
using Nencho.Obtato.Kyuyo.ServiceContract;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView
{
    /// <summary>
    /// NenchoMeisaiKojinView.xaml の相互作用ロジック
    /// </summary>
    public partial class NenchoMeisaiKojinView : KyuyoViewBase, INenchoMeisaiKojinView
    {
        private NenchoMeisaiKojinPresenter _presenter = null;

        public NenchoMeisaiKojinView()
        {
            InitializeComponent();
        }

        public NenchoMeisaiKojinView(NenchoMeisaiKojinPresenter presenter) : base(presenter)
        {
            InitializeComponent();

            _presenter = presenter;

            // 初期化イベントを処理するためにイベントハンドラを登録
            this.Loaded += new RoutedEventHandler(View_Loaded);
        }

        #region INenchoMeisaiKojinView members

        public void BindData()
        {
            // The presenter calls this after every Load, and each reload creates a new model, so
            // the rebinding must happen each time.
            this.DataContext = _presenter.NenchoMeisaiKojinViewModel;
            _inputLayer.BindData(_presenter.NenchoMeisaiKojinViewModel);
            _presenter.Container.Resolve<ShinkokushoToolBarPresenter>().ShinkokushoToolBarModel.NenchoMeisaiKojinToolbarModel = _presenter.NenchoMeisaiKojinViewModel;
        }
        #endregion

        private void View_Loaded(object sender, RoutedEventArgs e)
        {
            // Initialization is left to the presenter once WPF has loaded the view.
            _presenter.ViewLoaded();
        }
    }
}
