/*
 * Defines two int-backed error codes carried by KihukinKojoException's Error property.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard {
	internal enum KihukinKojoError : int {
		明細件数超過 = 0,
		未入力項目あり = 1,
	}
}
