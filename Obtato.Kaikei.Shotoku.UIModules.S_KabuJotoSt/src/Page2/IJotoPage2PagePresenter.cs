namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2
{
    /// <summary>
    /// Page 2's presenter, which the page view and its layers share.
    /// </summary>
    public interface IJotoPage2PagePresenter
    {
    }
}
