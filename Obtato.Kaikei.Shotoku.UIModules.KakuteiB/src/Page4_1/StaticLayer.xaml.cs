/*
 * User control whose XAML binds to the presenter's 申告書B data, which becomes its DataContext once
 * BindData receives the presenter.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1
{
	/// <summary>
	/// StaticLayer.xaml の相互作用ロジック
	/// </summary>
	public partial class StaticLayer : UserControl
	{
		private KakuteiBPage4_1Presenter _presenter;

		public StaticLayer()
		{
			InitializeComponent();
		}

		public void BindData(KakuteiBPage4_1Presenter presenter)
		{
			this._presenter = presenter;
			this.DataContext = this._presenter.BindData;
		}
	}
}
