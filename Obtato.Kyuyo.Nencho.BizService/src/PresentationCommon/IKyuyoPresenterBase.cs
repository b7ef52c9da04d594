/*
 * Common presenter contract: bind a view passed as a plain object, open another named view with an
 * argument for its presenter, and run work after loading.
 */
namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// プレゼンター共通インターフェイス。
    /// </summary>
    public interface IKyuyoPresenterBase
    {
        string ViewName { get; set; }
        void BindView(object view);
        void ShowView<TNextPresenterArg>(string viewName, TNextPresenterArg nextPresenterArg);
        void DoAfterViewLoaded();
    }
}
