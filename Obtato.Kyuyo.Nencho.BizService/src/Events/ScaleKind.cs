/*
 * Lists the scale modes that ScaleUpDownChangeEventArg carries in its ScaleKindValue field.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// スケールモード
    /// </summary>
    public enum ScaleKind
    {
        ScaleUp,
        ScaleDown,
        Fit,
        RestoredMaxOfFitOrDesigned,
        RestoredFit,
        Designed,
        RestoredDesigned,
    }
}
