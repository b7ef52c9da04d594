/*
 * Adds an IsEmpty extension to 寄附金受領証明書 that is true only when 寄附年月日 and 金額 are null and 所在地 and
 * 名称 are null or empty.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KihukinKojoSlidingBoard
{
    internal static class 寄附金受領証明書記載事項Extension
    {
        public static bool IsEmpty(this 寄附金受領証明書 target)
        {
            return target.寄附年月日 == null &&
                   (string.IsNullOrEmpty(target.所在地)) &&
                   string.IsNullOrEmpty(target.名称) &&
                   target.金額 == null;
        }
    }
}
