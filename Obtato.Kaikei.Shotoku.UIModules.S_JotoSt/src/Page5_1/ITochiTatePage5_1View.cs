namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page5_1
{
    /// <summary>
    /// Page 5(1) of the statement (first sheet only), as the module registers it and its
    /// presenter drives it.
    /// </summary>
    public interface ITochiTatePage5_1View
    {
        NaviLayer NaviLayer { get; }

        void Zoom(double value);

        void SetBindData();
    }

    /// <summary>
    /// Page 5(1)'s presenter, which the page view and its layers share.
    /// </summary>
    public interface ITochiTatePage5_1PagePresenter : IPagePresenterBase
    {
    }
}
