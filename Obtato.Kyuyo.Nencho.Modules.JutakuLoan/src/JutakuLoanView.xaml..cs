/*
 * Hosts the input and sticky-note layers and relays between them and the presenter. On Loaded it
 * notifies the presenter, and BindData gives the presenter's model to the view itself and to both
 * layers.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView
{
	/// <summary>
	/// JutakuLoanView.xaml の相互作用ロジック
	/// </summary>
	public partial class JutakuLoanView : IJutakuLoanView
	{
		private JutakuLoanPresenter _presenter;
		private IEventAggregator _eventAggregator;

		public JutakuLoanView(JutakuLoanPresenter presenter, IEventAggregator eventAggregator)
			: base(presenter)
		{
			InitializeComponent();
			_presenter = presenter;
			// The input layer gets the same presenter instance that is passed to the base class.
			_inputLayer.Presenter = presenter;
			_eventAggregator = eventAggregator;
			Loaded += JutakuLoanView_Loaded;
		}

		/// <summary>
		/// ビューがロードされたときのイベントハンドラです。
		/// </summary>
		private void JutakuLoanView_Loaded(object sender, RoutedEventArgs e)
		{
			_presenter.ViewLoaded();
		}

		public virtual void BindData()
		{
			// Each read goes through the presenter's lazy getter, so all three bindings share one
			// model unless it is replaced between reads.
			DataContext = _presenter.JutakuLoanModel;
			_inputLayer.BindData(_presenter.JutakuLoanModel);
			_fusenLayer.BindData(_presenter.JutakuLoanModel, _eventAggregator);
		}

		#region IJutakuLoanView メンバ

		public void AddNewUserFusen()
		{
			_fusenLayer.AddNewUserFusen();
		}
		#endregion

		private void Hyperlink_InputHelp(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
		{
			this._presenter.Container.Resolve<NenchoCommands>().ShowWebHelpByHelpIDCommand.Execute(1020);
		}
	}
}
