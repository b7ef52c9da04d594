namespace Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models
{
    /// <summary>
    /// Toolbar model of the per-employee year-end statement; the toolbar only prints it.
    /// </summary>
    public interface INenchoMeisaiKojinToolbarModel : IPrintableToolBarModel
    {
    }
}
