/*
 * Members take the implicit values 0 to 3, so a default SentakuFuhyo is UseBoth, not NotSelect.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard
{
    /// <summary>
    /// 分離課税の先物取引の所得金額の計算ダイアログで記載する写し等
    /// </summary>
    public enum SentakuFuhyo
    {
        UseBoth,
        OnlySakimonoFuhyo,
        OnlySakimonoMeisai,
        NotSelect
    }
}
