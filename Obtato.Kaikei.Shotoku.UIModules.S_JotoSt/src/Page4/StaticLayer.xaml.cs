using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Utility;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4
{
	/// <summary>
	/// 福島用 土地の譲渡所得の内訳書 静的レイヤー
	/// </summary>
	public partial class StaticLayer : UserControl
	{

		#region メンバ・プロパティ
		private TochiTatePage4PagePresenter _presenter;
		#endregion

		#region 初期化処理
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public StaticLayer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// データバインド処理
		/// </summary>
		/// <param name="presenter"> Presenter</param>
		public void BindData(TochiTatePage4PagePresenter presenter)
		{
			// Binds the same object as the input layer, so printed values follow edits made there.
			_presenter = presenter;
			DataContext = _presenter.BindData;
		}
		#endregion
	}
}
