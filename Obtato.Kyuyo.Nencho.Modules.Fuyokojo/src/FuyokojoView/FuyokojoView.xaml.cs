using System.Windows;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView
{
    /// <summary>
    /// 扶養控除等申告書画面
    /// </summary>
    public partial class FuyokojoView : KyuyoViewBase, IFuyokojoView
    {
        private readonly FuyokojoPresenter _presenter;
        private readonly IEventAggregator _eventAggregator;

        public FuyokojoView(FuyokojoPresenter presenter, IEventAggregator eventAggregator)
            : base(presenter)
        {
            InitializeComponent();
            _presenter = presenter;
            _eventAggregator = eventAggregator;
            Loaded += FuyokojoView_Loaded;
        }

        /// <summary>
        /// モデルの値を各レイヤーにバインディングする
        /// </summary>
        public void BindData()
        {
            var model = _presenter.FuyokojoModel;
            _staticLayerYEYear.BindData(model);
            _staticLayerCompanyInfo.BindData(model);
            _staticLayerEmpFamilyInfo.BindData(model);
            _staticLayerOver16Flag.BindData(model);
            _staticLayerMyNumberInfo.BindData(model);
            _staticLayer.BindData(model);
            _fusenLayer.BindData(model, _eventAggregator);
        }

        /// <summary>新規付箋を追加する</summary>
        public void AddNewUserFusen()
        {
            _fusenLayer.AddNewUserFusen();
        }

        private void FuyokojoView_Loaded(object sender, RoutedEventArgs e)
        {
            _presenter.ViewLoaded();
        }

        private void OnInputClick(object sender, RoutedEventArgs e)
        {
            _presenter.ShowFuyoInputDialog();
        }

        private void OnDepRetirementInputClick(object sender, RoutedEventArgs e)
        {
            _presenter.ShowFuyoInputDialogDepRetirementTab();
        }
    }
}
