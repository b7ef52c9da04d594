/*
 * Code-behind for a UserControl that loads its markup; BindData sets its DataContext to the page 4
 * presenter's BindData.
 */
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
	public partial class StaticLayer : UserControl
	{
		/// <summary>
		/// 静的層を読み込む
		/// </summary>
		public StaticLayer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// バインドデータを設定する
		/// </summary>
		/// <param name="presenter">プレゼンター</param>
		public void BindData(B_FudosanPage4Presenter presenter)
		{
			DataContext = presenter.BindData;
		}
	}
}
