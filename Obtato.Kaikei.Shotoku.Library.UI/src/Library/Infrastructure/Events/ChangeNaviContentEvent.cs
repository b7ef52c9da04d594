using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// 直接法定調書ナビ切替えイベント
    /// </summary>
    /// <history>
    /// 2017/11/25 新規追加
    /// </history>
    public class ChangeNaviContentEvent : CompositePresentationEvent<string>
    {
    }
}
