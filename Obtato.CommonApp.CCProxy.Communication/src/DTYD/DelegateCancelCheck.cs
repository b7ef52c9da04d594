namespace Obtato.CommonApp.CCProxy.Communication.DTYD
{
    /// <summary>
    /// 長い処理の途中でキャンセルされたかを調べます。キャンセル時は例外で処理を抜けます。
    /// </summary>
    public delegate void DelegateCancelCheck();
}
