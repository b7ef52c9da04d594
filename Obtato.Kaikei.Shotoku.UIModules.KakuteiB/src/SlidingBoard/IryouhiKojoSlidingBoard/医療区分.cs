namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard
{
    /// <summary>
    /// The kind of a medical expense row (申告書BIryouhi明細_V7_0.医療費の区分): 購入 is a purchase under the self-medication
    /// scheme (0), 医療 a medical expense of the medical expense deduction.
    /// </summary>
    public enum 医療区分
    {
        購入 = 0,
        医療 = 1,
    }
}
