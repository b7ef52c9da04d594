namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt
{
    /// <summary>
    /// The land and building transfer statement's main view: its tabs 1面 to 5面(2) and its title,
    /// as ShinkokuJotoShotokuViewPresenter drives them.
    /// </summary>
    public interface IShinkokuJotoShotokuView : I_View
    {
        /// <summary>
        /// Selects the tab whose header matches the given name.
        /// </summary>
        void SelectTabItem(string headerName);

        /// <summary>
        /// The header of the selected tab, or null.
        /// </summary>
        string GetCurrentTabItem();

        /// <summary>
        /// Shows the 5面 tabs for the first sheet (index 0) and hides them for the others.
        /// </summary>
        void ChangeTabVisibility(int index);

        void SetTitle(string title);
    }
}
