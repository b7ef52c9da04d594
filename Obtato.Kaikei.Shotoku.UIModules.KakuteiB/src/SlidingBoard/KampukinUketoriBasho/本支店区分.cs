/*
 * Six members numbered 0 to 5, so the default is 本店, while 指定なし comes last at 5.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KampukinUketoriBasho
{
    /// <summary>
    /// 還付される税金の受取場所の本支店区分
    /// </summary>
    public enum 本支店区分
    {
        本店,
        支店,
        本所,
        支所,
        出張所,
        指定なし
    }
}
