/*
 * Value struct pairing the chosen SentakuFuhyo with four nullable amounts, so default(FuhyoInfo)
 * holds UseBoth and nulls, where null means no amount rather than zero.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.BunriKazeiSakimonoShotokuSlidingBoard
{
    public struct FuhyoInfo
    {
        public SentakuFuhyo sentakuFuhyo;
        public decimal? sakimonoFuhyo_Sashihiki;
        public decimal? sakimonoMeisai_Syunyu;
        public decimal? sakimonoMeisai_Hituyokehi;
        public decimal? sakimonoMeisai_Sashihiki;
    }
}
