/*
 * Internal check result codes valued 0 to 2 in declared order, so the default is 源泉徴収票金額入力不備.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShakaihokenryoShokiboKigyoKojoSlidingBoard
{
    /// <summary>
    /// 社会保険料・小規模企業共済等掛金控除　入力時のチェック結果
    /// </summary>
    enum ShakaihokenryoShokiboKigyoKojoError
    {
        源泉徴収票金額入力不備,
        明細件数超過,
        未入力項目あり
    }
}
