using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Events
{
    /// <summary>
    /// PCdesk「出力フラグに変化があった」イベント
    /// </summary>
    public class PCdeskEmployeeOutputFlagChangedEvent : CompositePresentationEvent<object>
    {
    }
}
