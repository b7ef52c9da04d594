using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{

    /// <summary>
    /// 全社処理用の給与データを閉じる指示をしています。
    /// </summary>
    public class PayrollDataClosingEvent : CompositePresentationEvent<int>
    {
    }
}
