using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsusonKojoSlidingBoard
{
    /// <summary>
    /// 申告書B_ダイアログ雑損控除損害情報_BindData クラス
    /// 使用構文サンプル:new 申告書B_ダイアログ雑損控除損害情報_BindData()
    /// </summary>
	public class 申告書B_ダイアログ雑損控除損害情報_BindData {
		#region 公開プロパティ
		//原因
		public String 原因 { get; set; }

		//損害月日
		public DateTime? 損害月日 { get; set; }

		//種類等
		public String 種類等 { get; set; }

		//原因_totalDigits
		public Int32 原因_totalDigits { get; set; }

		//種類等_totalDigits
		public Int32 種類等_totalDigits { get; set; }

		//会計期間_自
		public DateTime? 会計期間_自 { get; set; }

		//会計期間_至
		public DateTime? 会計期間_至 { get; set; }
		#endregion
	}
}
