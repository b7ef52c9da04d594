/*
 * Lists the required-field errors for a social insurance entry: the insurance type missing, or the
 * premium paid missing.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SyakaihokenryoKojoSlidingBoard
{
    // 必須項目エラー
    public enum 必須項目エラー
    {
        エラーなし,
        社会保険の種類未入力,
        支払保険料未入力
    }

}
