namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Iryouhi
{
    /// <summary>
    /// Which medical expense statement is printed.
    /// </summary>
    public enum 医療費の控除区分
    {
        医療費控除,
        セルフメディケーション,
    }
}
