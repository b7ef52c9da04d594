/*
 * WPF code-behind that links the presenter to four drawing layers: static, input, mask and
 * sticky-note. The constructor gives the input layer the presenter and forwards each Loaded event
 * to it. BindData pushes the presenter's current view model into every layer.
 */
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Layers;
using Obtato.Kyuyo.Nencho.BizService.Events;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView
{
    /// <summary>
    /// KihaishoKojoViewの View実装部分です。
    /// </summary>
    public partial class KihaishoKojoView : KyuyoViewBase, IKihaishoKojoView
    {
        private IEventAggregator _eventAggregator;        
        KihaishoKojoPresenter _presenter;

        public KihaishoKojoView(KihaishoKojoPresenter presenter, IEventAggregator eventAggregator)
            : base(presenter)
        {
            InitializeComponent();
            this._eventAggregator = eventAggregator;
            _presenter = presenter;
            // The input layer gets the presenter directly, apart from the binding done later in
            // BindData.
            this._inputLayer.Presenter = presenter;
            // WPF can raise Loaded more than once, for example when the control is re-attached, so
            // ViewLoaded may run repeatedly.
            this.Loaded += new RoutedEventHandler(KihaishoKojoView_Loaded);
        }

        void KihaishoKojoView_Loaded(object sender, RoutedEventArgs e)
        {
            _presenter.ViewLoaded(); 
        }

        /* 更新情報を各レイヤーに反映します。*/
        public void BindData()
        {
            // The view model is read at call time, so calling this after the presenter's Load
            // binds the freshly loaded data.
            _staticLayer.BindData(_presenter.KihaishoViewModel);
            _inputLayer.BindData(_presenter.KihaishoViewModel);
            _maskLayer.BindData(_presenter.KihaishoViewModel);
            // Only the sticky-note layer also receives the event aggregator.
            _fusenLayer.BindData(_presenter.KihaishoViewModel, this._eventAggregator);
        }

        /// <summary>
        /// 付箋を追加します
        /// </summary>
        public void AddNewUserFusen()
        {
            this._fusenLayer.AddNewUserFusen();    
        }
    }
}
