using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3
{
	/// <summary>
	/// MaskLayer.xaml の相互作用ロジック
	/// </summary>
	public partial class MaskLayer : UserControl
	{
		/// <summary>
		/// 画面プレゼンター
		/// </summary>
		private TochiTatePage3PagePresenter _presenter;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MaskLayer()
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

			// The presenter's BindData is read once here, so after the presenter swaps its data
			// this method must be called again to rebind.
			this.DataContext = _presenter.BindData;
		}
	}
}
