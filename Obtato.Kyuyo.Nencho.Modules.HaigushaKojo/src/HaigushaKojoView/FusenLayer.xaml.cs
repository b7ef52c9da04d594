/*
 * Fusen layer of the declaration screen. It shows the view model's FusenModel, forwards new-note
 * requests to its fusen control, and turns the control's update notifications into a
 * FusenItemDeletedEvent on the event aggregator.
 */
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView
{
    /// <summary>
    /// FusenLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FusenLayer : UserControl
    {
        private IEventAggregator _eventAggregator;

        public FusenLayer()
        {
            InitializeComponent();
        }

        public void BindData(HaigushaViewModel hoken,IEventAggregator eventAggregator)
        {
            _eventAggregator = eventAggregator;

            DataContext = hoken.FusenModel;
            fusenControl.FusenModel = hoken.FusenModel;
            // Unsubscribing first keeps exactly one handler attached, even though BindData runs
            // again on each employee load.
            fusenControl.OnFusenItemUpdated -= fusenControl_OnFusenItemDeleted;
            fusenControl.OnFusenItemUpdated += fusenControl_OnFusenItemDeleted;
        }

        private void fusenControl_OnFusenItemDeleted()
        {
            // Published with payload 0 each time the control raises OnFusenItemUpdated.
            _eventAggregator.GetEvent<FusenItemDeletedEvent>().Publish(0);
        }
               

        internal void AddNewUserFusen()
        {
            fusenControl.AddNewFusen();
        }

    }
}
