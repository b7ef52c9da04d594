/*
 * Decides whether a 生命保険料控除証明書 entry holds no data.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard
{
    using Microsoft.Practices.Unity;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Library.Toolkit;
    using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
    using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

    internal static class 生命保険料控除証明書記載事項Extension
    {
        public static bool IsEmpty(this 生命保険料控除証明書 target)
        {
            // An entry is empty only when 保険会社の名称 is null or empty and 支払保険料 is null; any company
            // name makes it non-empty.
            if (string.IsNullOrEmpty(target.保険会社の名称))
            {
                return target.支払保険料 == null;
            }
            else
            {
                return false;
            }
        }
    }
}
