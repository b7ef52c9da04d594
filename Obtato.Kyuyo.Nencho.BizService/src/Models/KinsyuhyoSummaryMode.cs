/*
 * Summary modes for the 金種表: None, Department or PaymentType, numbered 0 to 2.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// 金種表の集計モード
    /// </summary>
    public enum KinsyuhyoSummaryMode
    {
        None = 0,
        Department = 1,
        PaymentType = 2,
    }
}
