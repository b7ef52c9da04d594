namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2
{
    /// <summary>
    /// Page 2 of the statement, as the module registers it and its presenter drives it.
    /// </summary>
    public interface ITochiTatePage2View : IViewBase
    {
        NaviLayer NaviLayer { get; }
    }

    /// <summary>
    /// Page 2's presenter, which the page view and its layers share.
    /// </summary>
    public interface ITochiTatePage2PagePresenter : IPagePresenterBase
    {
    }
}
