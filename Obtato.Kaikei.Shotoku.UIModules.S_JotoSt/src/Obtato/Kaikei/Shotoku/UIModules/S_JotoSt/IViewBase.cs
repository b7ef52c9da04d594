namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt
{
    /// <summary>
    /// What a page presenter of the statement needs from its page view: zoom and rebinding.
    /// </summary>
    public interface IViewBase
    {
        /// <summary>
        /// value is a percentage: 150 scales the page by 1.5.
        /// </summary>
        void Zoom(double value);

        /// <summary>
        /// Rebinds the page's layers to the presenter's current data.
        /// </summary>
        void SetBindData(bool initializing = false);
    }

    /// <summary>
    /// A page presenter of the statement, as its view's layers know it.
    /// </summary>
    public interface IPagePresenterBase
    {
    }
}
