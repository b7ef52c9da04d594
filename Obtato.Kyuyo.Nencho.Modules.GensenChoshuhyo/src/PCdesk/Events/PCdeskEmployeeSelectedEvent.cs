using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Events
{
    /// <summary>
    /// PCdesk「グリドの選択行が変化した」イベント
    /// </summary>
    public class PCdeskEmployeeSelectedEvent : CompositePresentationEvent<string>
    {
    }
}
