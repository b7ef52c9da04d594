using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Events
{
    /// <summary>
    /// アニメーション実施・非実施を切り替える
    /// </summary>
    /// <history>
    /// 2020/01/13 消費税軽減税率対応（令和元年１０月１日以降用） Ver.24.0.0
    /// </history>
    public class NaviAnimationEvent : CompositePresentationEvent<bool>
    {

    }
}
