using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Layers
{
    /// <summary>
    /// The user's sticky notes on the form.
    /// </summary>
    public partial class FusenLayer : UserControl
    {
        private IEventAggregator _eventAggregator;

        public FusenLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called again on every employee; the handler is attached once.
        /// </summary>
        public void BindData(KihaishoKojoViewModel viewModel, IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;
            viewModel.LoadFusenModel();
            DataContext = viewModel.FusenModel;
            fusenControl.FusenModel = viewModel.FusenModel;
            fusenControl.OnFusenItemUpdated -= FusenControl_OnFusenItemUpdated;
            fusenControl.OnFusenItemUpdated += FusenControl_OnFusenItemUpdated;
        }

        private void FusenControl_OnFusenItemUpdated()
        {
            _eventAggregator.GetEvent<FusenItemDeletedEvent>().Publish(0);
        }

        public void AddNewUserFusen()
        {
            fusenControl.AddNewFusen();
        }
    }
}
