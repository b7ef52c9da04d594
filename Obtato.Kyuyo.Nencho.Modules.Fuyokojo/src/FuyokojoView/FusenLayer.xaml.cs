/*
 * Code-behind for a user control that binds a FuyokojoModel's FusenModel to itself and to its
 * fusenControl. It relays that control's OnFusenItemUpdated notification as a
 * FusenItemDeletedEvent on the event aggregator. The relay uses the aggregator that BindData
 * stores, so BindData must run before any notification arrives.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;
using Obtato.Kyuyo.Nencho.Services.ServiceContract;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.MainWindowLib.UserControls;
using Obtato.Kyuyo.Nencho.BizService.Events;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView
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

        /// <summary>
        /// The same FusenModel becomes both this control's DataContext and the child control's
        /// model, so both see one object.
        /// </summary>
        public void BindData(FuyokojoModel fuyou, IEventAggregator eventAggregator)
        {
            this._eventAggregator = eventAggregator;
            this.DataContext = fuyou.FusenModel;

            fusenControl.FusenModel = fuyou.FusenModel;
            // Removing the handler before adding it keeps exactly one subscription when BindData
            // is called again; removing a handler that is not attached does nothing.
            fusenControl.OnFusenItemUpdated -= new FusenControl.FusenItemDeletedHandler(fusenControl_OnFusenItemDeleted);
            fusenControl.OnFusenItemUpdated += new FusenControl.FusenItemDeletedHandler(fusenControl_OnFusenItemDeleted);
        }

        private void fusenControl_OnFusenItemDeleted()
        {
            // Publishes with payload 0, whatever change fusenControl reported.
            this._eventAggregator.GetEvent<FusenItemDeletedEvent>().Publish(0);
        }

        internal void AddNewUserFusen()
        {
            this.fusenControl.AddNewFusen();
        }
    }
}
