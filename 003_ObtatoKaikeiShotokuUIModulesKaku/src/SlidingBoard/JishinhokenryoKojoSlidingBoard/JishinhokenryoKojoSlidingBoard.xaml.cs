using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JishinhokenryoKojoSlidingBoard
{
	// 保険契約の区分登録数エラー
	public enum 保険契約の区分登録数エラー
	{
		/// <summary>
		/// The default value エラーなし means the registration count is within limits.
		/// </summary>
		エラーなし,
		地震保険料過多,
		旧長期損害保険料過多,
	}

	// 必須項目エラー
	public enum 必須項目エラー
	{
		/// <summary>
		/// The default value エラーなし means all required fields are filled.
		/// </summary>
		エラーなし,
		保険会社等の名称未入力,
		地震保険料未入力,
		旧長期損害保険料未入力
	}

}
