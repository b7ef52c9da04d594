/*
 * Event for the scale buttons, whose payload holds one ScaleKind in a public field. An unset field
 * reads as ScaleUp, since that member has the implicit value 0.
 */
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// 拡大縮小ボタン用の変更通知Eventの定義
    /// </summary>
    public class ScaleUpDownChangeEvent : CompositePresentationEvent<ScaleUpDownChangeEventArg>
    {
    }

    /// <summary>
    /// 拡大縮小変更用Eventの引数
    /// </summary>
    public class ScaleUpDownChangeEventArg
    {
        public ScaleKind ScaleKindValue;
    }
}
