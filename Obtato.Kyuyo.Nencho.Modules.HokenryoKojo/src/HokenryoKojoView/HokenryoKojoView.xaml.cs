using System.Windows;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.HokenryoKojo.HokenryoKojoView
{
    /// <summary>
    /// The insurance premium deduction form: entries, circle buttons and sticky notes.
    /// </summary>
    public partial class HokenryoKojoView : KyuyoViewBase, IHokenryoKojoView
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly HokenryoKojoPresenter _presenter;

        public HokenryoKojoView(HokenryoKojoPresenter presenter, IEventAggregator eventAggregator)
            : base(presenter)
        {
            InitializeComponent();
            _eventAggregator = eventAggregator;
            _presenter = presenter;
            this.Loaded += (s, e) => _presenter.ViewLoaded();
            _fusenControl.OnFusenItemUpdated += () => _eventAggregator.GetEvent<FusenItemDeletedEvent>().Publish(0);
        }

        /// <summary>
        /// Load builds a new form model each time, so the entries are bound to it anew.
        /// </summary>
        public void BindData()
        {
            using (new DummyFocusManager(_inputLayer))
            {
                _inputLayer.DataContext = _presenter.HokenryoViewModel.HokenryoKojoShinkokusho;
            }
            _fusenControl.FusenModel = _presenter.HokenryoViewModel.FusenModel;
        }

        public void AddNewUserFusen()
        {
            _fusenControl.AddNewFusen();
        }

        private void CircleButton_Click(object sender, RoutedEventArgs e)
        {
            _presenter.HokenryoViewModel.ToggleCircleButton(((FrameworkElement)sender).Name);
        }
    }
}
