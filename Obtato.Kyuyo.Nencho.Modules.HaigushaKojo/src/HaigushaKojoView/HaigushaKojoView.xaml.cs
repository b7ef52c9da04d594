/*
 * View of the 配偶者控除等申告書 screen, built from stacked layers (static, input, mask, fusen) that all
 * bind to the presenter's HaigushaViewModel. The presenter calls BindData after each load and
 * AddNewUserFusen for new notes, and the view tells the presenter when WPF raises Loaded.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Events;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView
{
    /// <summary>
    /// 配偶者控除等申告書の画面Viewを表すクラスです。
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.DocumentationRules",
                  "SA1633:FileMustHaveHeader",
                  Justification = "Reviewed. Suppression is OK here.")]
    public partial class HaigushaKojoView :KyuyoViewBase, IHaigushaKojoView
    {
        #region Fields
        private IEventAggregator _eventAggregator;
        private HaigushaKojoPresenter _presenter;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="HaigushaKojoView"/> class.
        /// </summary>
        /// <param name="presenter">Presenter that controls the view.</param>
        /// <param name="eventAggregator">event aggregator.</param>
        public HaigushaKojoView(HaigushaKojoPresenter presenter,IEventAggregator eventAggregator )
            :base(presenter)
        {
            InitializeComponent();
            _eventAggregator = eventAggregator;
            _presenter = presenter;
            // Needs InitializeComponent to have run, because _inputLayer is created by the markup;
            // the input layer gets the presenter directly.
            _inputLayer.Presenter = presenter;

            Loaded += HaigushaKojoView_Loaded;
        }

        /// <summary>
        /// Viewの読み込み後の動作を定義します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HaigushaKojoView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Runs the presenter's ViewLoaded each time WPF raises Loaded, which can happen more
            // than once if the view is removed and added again.
            _presenter.ViewLoaded();            
        }
        #endregion


        /// <summary>
        /// ビューを表示する
        /// </summary>
        public void BindData()
        {
            _staticLayer.BindData(_presenter.HaigushaViewModel);
            _inputLayer.BindData(_presenter.HaigushaViewModel);
            _maskLayer.BindData(_presenter.HaigushaViewModel);
            // Only the fusen layer takes the event aggregator, which it uses to publish
            // FusenItemDeletedEvent.
            _fusenLayer.BindData(_presenter.HaigushaViewModel,_eventAggregator);
        }

        /// <summary>
        /// ユーザー付箋追加を行います
        /// </summary>
        public void AddNewUserFusen()
        {
            this._fusenLayer.AddNewUserFusen();
        }
    }
}
