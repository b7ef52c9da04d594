/*
 * Explicit values 0 to 2, so default(転記元区分) is なし.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuHaigusha
{
    /// <summary>
    /// 転記元区分
    /// </summary>
    public enum 転記元区分
    {
        なし = 0,
        配偶者 = 1,
        親族 = 2
    }
}
