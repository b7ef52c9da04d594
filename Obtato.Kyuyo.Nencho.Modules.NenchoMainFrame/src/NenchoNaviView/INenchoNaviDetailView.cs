namespace Obtato.Kyuyo.Nencho.Modules.NenchoMainFrame.NenchoNaviView
{
    /// <summary>
    /// The guide's explanation page, shown over the input screen.
    /// </summary>
    public interface INenchoNaviDetailView
    {
    }
}
