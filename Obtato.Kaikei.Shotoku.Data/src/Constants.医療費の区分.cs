namespace Obtato.Kaikei.Shotoku.Data.Constants
{
    /// <summary>
    /// Values of a medical expense row's kind (申告書BIryouhi明細_V7_0.医療費の区分): rows of 0 are the self-medication
    /// statement's, the others the medical expense deduction's (申告書BIryouhi_V7_0.Enumセルフメディケーション税制の明細).
    /// </summary>
    public static class 医療費の区分
    {
        public const int A_支出額が保険金などで補填される部分を超えない場合 = 0;
    }
}
