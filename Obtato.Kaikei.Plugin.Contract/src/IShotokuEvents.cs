using System;

namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// プラグインに通知するイベントを定義します。
    /// </summary>
    public interface IShotokuEvents
    {
        /// <summary>
        /// 減価償却一覧画面を通知する時に発生します。
        /// </summary>
        event EventHandler NotifyGenkaShokyakuListScreen;
    }
}
