using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Events
{
    /// <summary>
    /// PCdesk「出力の要否に変化があった」イベント
    /// </summary>
    public class PCdeskEmployeeGridStausChangedEvent : CompositePresentationEvent<object>
    {

    }
}
