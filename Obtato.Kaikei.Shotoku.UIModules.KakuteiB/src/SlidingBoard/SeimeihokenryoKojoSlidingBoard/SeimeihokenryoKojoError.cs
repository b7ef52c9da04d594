/*
 * Internal check result codes, where 明細件数超過 is 0 and 未入力項目あり is 1.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard
{
    /// <summary>
    /// 生命保険料控除　入力時のチェック結果
    /// </summary>
    enum SeimeihokenryoKojoError
    {
        明細件数超過,
        未入力項目あり
    }
}
