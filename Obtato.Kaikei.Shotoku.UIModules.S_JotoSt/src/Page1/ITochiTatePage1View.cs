namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page1
{
    /// <summary>
    /// Page 1 of the statement, as the module registers it and its presenter drives it.
    /// </summary>
    public interface ITochiTatePage1View : IViewBase
    {
        NaviLayer NaviLayer { get; }
    }

    /// <summary>
    /// Page 1's presenter, which the page view and its layers share.
    /// </summary>
    public interface ITochiTatePage1PagePresenter : IPagePresenterBase
    {
    }
}
