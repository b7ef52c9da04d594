using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Utility;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page4
{
	/// <summary>
	/// 福島用 土地の譲渡所得の内訳書 将来レイヤ
	/// </summary>
	public partial class MaskLayer : UserControl
	{

		#region メンバ・プロパティ

		#endregion

		#region 初期化処理
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MaskLayer()
		{
			// This layer holds no data or handlers; only the markup is loaded.
			InitializeComponent();
		}
		#endregion
	}
}
