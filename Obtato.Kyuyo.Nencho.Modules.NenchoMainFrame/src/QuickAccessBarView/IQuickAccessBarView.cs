namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.QuickAccessBarView
{
    /// <summary>
    /// The quick-access bar of the main window.
    /// </summary>
    public interface IQuickAccessBarView
    {
    }
}
