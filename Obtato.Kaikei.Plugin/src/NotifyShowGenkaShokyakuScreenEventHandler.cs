namespace Obtato.Kaikei.Plugin
{
    /// <summary>
    /// 通知画面表示要求イベントのデリゲートです。
    /// </summary>
    public delegate void NotifyShowGenkaShokyakuScreenEventHandler();
}
