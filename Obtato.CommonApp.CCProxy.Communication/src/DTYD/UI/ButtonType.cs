namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UI
{
    /// <summary>
    /// 共通ダイアログに表示するボタンの組です。
    /// </summary>
    public enum ButtonType
    {
        Ok,
        Cancel,
        OkCancel,
    }

    /// <summary>
    /// 共通ダイアログで押されたボタンです。
    /// </summary>
    public enum ButtonResult
    {
        Ok,
        Cancel,
    }
}
