/*
 * Fusen pane view. After building its XAML content, it calls the presenter's SetView, which hands
 * the inner list box to the presenter's view model.
 */
using System;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.Fusen
{
	/// <summary>
	/// FusenView.xaml の相互作用ロジック
	/// </summary>
	public partial class FusenView : BizService.PresentationCommon.KyuyoViewBase
	{
        private FusenViewPresenter _presenter;

		public FusenView(FusenViewPresenter presenter)
            : base((Object)presenter)		//継承
		{
			this.InitializeComponent();

            _presenter = presenter;

            // ViewModelをViewと接続
            _presenter.SetView(this);
		}
	}
}
