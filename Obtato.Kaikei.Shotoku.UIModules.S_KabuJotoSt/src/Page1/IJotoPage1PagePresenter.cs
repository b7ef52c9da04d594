namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1
{
    /// <summary>
    /// Page 1's presenter, which the page view and its layers share.
    /// </summary>
    public interface IJotoPage1PagePresenter
    {
    }
}
