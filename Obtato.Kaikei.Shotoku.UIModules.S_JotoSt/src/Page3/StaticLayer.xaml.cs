using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3
{
	/// <summary>
	/// StaticLayer.xaml の相互作用ロジック
	/// </summary>
	public partial class StaticLayer : UserControl
	{
		/// <summary>
		/// 画面プレゼンター
		/// </summary>
		private TochiTatePage3PagePresenter _presenter;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StaticLayer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// バインド処理
		/// </summary>
		/// <param name="presenter"></param>
		public void BindData(TochiTatePage3PagePresenter presenter)
		{
			_presenter = presenter;

			// Reads the presenter's BindData at call time; a later swap on the presenter is not
			// seen until BindData is called again.
			this.DataContext = _presenter.BindData;
		}
	}
}
