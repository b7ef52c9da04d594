/*
 * Lists the validation outcomes for life insurance premium entry: which premium category holds too
 * many registrations, and which required field is left blank.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard
{
	// 保険料の区分登録数エラー
	public enum 保険料の区分登録数エラー
	{
		/// <summary>
		/// Being first, エラーなし is the value 0 and so the default of this enum.
		/// </summary>
		エラーなし,
		旧生命保険料過多,
		旧個人年金保険料過多,
		新生命保険料過多,
		新個人年金保険料過多,
		介護医療保険料過多
	}

	// 必須項目エラー
	public enum 必須項目エラー
	{
		エラーなし,
		保険会社等の名称未入力,
		支払保険料未入力
	}
}
