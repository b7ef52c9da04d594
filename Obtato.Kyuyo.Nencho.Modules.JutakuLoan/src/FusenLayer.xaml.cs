/*
 * Connects the sticky-note layer to the screen's view model and event aggregator. BindData hands
 * model.FusenModel to fusenControl and turns its item-updated notifications into a
 * FusenItemDeletedEvent published through the aggregator.
 */
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.MainWindowLib.UserControls;
using Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView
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

		public void BindData(JutakuLoanViewModel model, IEventAggregator eventAggregator)
		{
			_eventAggregator = eventAggregator;
			DataContext = model.FusenModel;

			fusenControl.FusenModel = model.FusenModel;
			// Removing the handler before adding it keeps a single subscription when BindData runs
			// more than once.
			fusenControl.OnFusenItemUpdated -= fusenControl_OnFusenItemDeleted;
			fusenControl.OnFusenItemUpdated += fusenControl_OnFusenItemDeleted;
		}

		private void fusenControl_OnFusenItemDeleted()
		{
			// BindData must have stored the aggregator before this runs; the published payload is
			// 0.
			_eventAggregator.GetEvent<FusenItemDeletedEvent>().Publish(0);
		}

		internal void AddNewUserFusen()
		{
			fusenControl.AddNewFusen();
		}
	}
}
