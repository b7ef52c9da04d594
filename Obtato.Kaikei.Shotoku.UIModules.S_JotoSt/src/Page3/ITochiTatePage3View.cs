namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3
{
    /// <summary>
    /// Page 3 of the statement, as the module registers it and its presenter drives it.
    /// </summary>
    public interface ITochiTatePage3View : IViewBase
    {
        NaviLayer NaviLayer { get; }

        /// <summary>
        /// Takes a flag string of at least five characters, one per field to spotlight for a
        /// notice: depreciation, acquisition cost, sale expense, row-1 income and row-1 expenses.
        /// </summary>
        void SetHensyuOshiraseItem(string paramerter);
    }

    /// <summary>
    /// Page 3's presenter, which the page view and its layers share.
    /// </summary>
    public interface ITochiTatePage3PagePresenter : IPagePresenterBase
    {
    }
}
