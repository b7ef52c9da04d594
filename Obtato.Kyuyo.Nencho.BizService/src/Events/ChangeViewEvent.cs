/*
 * Defines a view-change event that is generic in the presenter argument, so each view can take its
 * own argument type. It also defines the payload class that pairs a view name with that argument.
 * Publish writes the payload to the debug log before the base event delivers it.
 */
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    /// <summary>
    /// ViewChangeに渡す引数がViewによって異なるので、ジェネリック型として宣言している
    /// </summary>
    public class ChangeViewEvent<TPresenterArg>
        : CompositePresentationEvent<ChangeViewEventArg<TPresenterArg>>
    {
        public override void Publish(ChangeViewEventArg<TPresenterArg> payload)
        {
            Logger.Instance.Debug(string.Format("fire event - {0}", payload.ToString()));
            base.Publish(payload);
        }
    }

    /// <summary>
    /// ChangeViewEventで使用する引き数クラス
    /// </summary>
    public class ChangeViewEventArg<TPresenterArg>
    {
        public string ViewName { get; set; }
        public TPresenterArg PresenterArg { get; set; }

        public override string ToString()
        {
            string viewName = string.Format("ViewName[{0}]", this.ViewName);
            // A null PresenterArg is printed as the word null, giving for example
            // ViewName[X]:PresenterArg[null].
            string presenterArg = string.Format("PresenterArg[{0}]", this.PresenterArg != null ? this.PresenterArg.ToString() : "null");

            return string.Format("{0}:{1}", viewName, presenterArg);
        }
    }
}
