using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// 申告書の状態変更Event
    /// </summary>
    public class ShinkokushoStatusChangedEvent : CompositePresentationEvent<ShinkokushoStatusChangedEventArg>
    {
    }

    /// <summary>
    /// 申告書の状態変更Eventの引数
    /// </summary>
    public class ShinkokushoStatusChangedEventArg
    {
        /// <summary>
        /// 申告書の編集状態
        /// </summary>
        public EmployeeNenchoStatusData.ShinkokushoStatus Status { get; set; }
    }

}
